-- Makes Resources/raw/trafficdede1.db, the database the app ships:
-- python3 -c "import sqlite3; sqlite3.connect('src/Resources/raw/trafficdede1.db').executescript(open('src/trafficdede1.sql').read())"
create table questions(qnum integer primary key, qtext text, qimg text, imgnum integer, typ1 text, qlevel integer default 0);
create table answer(id integer primary key, qnum integer, qtext text, qimg text, imgnum integer, answered integer, answertrue integer);
create table allvariable(id integer primary key, first1 integer);
create table leveltrue(id integer primary key, curr integer, coin integer);
create table levelimage(id integer primary key, curr integer, coin integer);
create table leveltime(id integer primary key, curr integer, coin integer);
create table leveltext(id integer primary key, curr integer, coin integer);
create table acctree(accnum integer, accname text, acctype integer);
create table accdoc(accnum integer, accname text, valto integer);

insert into questions(qnum, qtext, qimg, imgnum, typ1) values
(1, 'Wer hat an einer Kreuzung ohne Verkehrszeichen Vorfahrt?', '', 0, 'text'),
(101, 'Was bedeutet dieses Verkehrszeichen?', 'vz205', 205, 'image'),
(201, 'Wie schnell dürfen Sie innerorts höchstens fahren?', '', 0, 'text'),
(301, 'Was bedeutet dieses Verkehrszeichen?', 'vz206', 206, 'image'),
(401, 'Wann müssen Sie das Abblendlicht einschalten?', '', 0, 'text'),
(501, 'Was bedeutet dieses Verkehrszeichen?', 'vz274', 274, 'image'),
(601, 'Wie groß muss der Abstand zum Vorausfahrenden mindestens sein?', '', 0, 'text'),
(701, 'Was bedeutet dieses Verkehrszeichen?', 'vz306', 306, 'image');

insert into answer values
(1, 1, 'Wer von rechts kommt', '', 0, 0, 1),
(2, 1, 'Wer von links kommt', '', 0, 0, 0),
(3, 101, 'Vorfahrt gewähren', 'vz205', 205, 0, 1),
(4, 201, '50 km/h', '', 0, 0, 1),
(5, 301, 'Halt. Vorfahrt gewähren', 'vz206', 206, 0, 1),
(6, 401, 'Bei Dämmerung und Dunkelheit', '', 0, 0, 1),
(7, 501, 'Zulässige Höchstgeschwindigkeit', 'vz274', 274, 0, 1),
(8, 601, 'Halber Tachowert in Metern', '', 0, 0, 1),
(9, 701, 'Vorfahrtstraße', 'vz306', 306, 0, 1),
(10, 701, 'Vorfahrt an der nächsten Kreuzung', '', 0, 0, 0);

insert into allvariable values (1, 0);
insert into leveltrue values (1, 1, 0), (2, 0, 0), (3, 0, 0);
insert into levelimage values (1, 1, 0), (2, 0, 0), (3, 0, 0);
insert into leveltime values (1, 1, 0), (2, 0, 0), (3, 0, 0);
insert into leveltext values (1, 1, 0), (2, 0, 0), (3, 0, 0);
