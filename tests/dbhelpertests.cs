/*
 * Runs DbHelper against the copy of the shipped database that freshfolder deletes around each
 * test, so every test starts from the shipped rows. Where DbHelper has no getter, the read helper
 * queries a table directly to see what an update or insert stored.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Android.Database;
using Xunit;

namespace trafficcdeutsch.tests
{
    /// <summary>
    /// DbHelper on a fresh copy of the shipped database, created on the app's activity as the start
    /// creates it.
    /// </summary>
    public class dbhelpertests : freshfolder
    {
        /// <summary>
        /// The shipped questions' qnums, in the order that GetQuestion() and GetQuestionall() list
        /// them.
        /// </summary>
        private static readonly int[] shippedQuestions = { 1, 101, 201, 301, 401, 501, 601, 701 };

        /// <summary>
        /// A field initializer runs before the freshfolder constructor, so this DbHelper exists
        /// before the working folder changes; the copy appears when the database is first used.
        /// </summary>
        private readonly DbHelper db = new DbHelper(new selectimage());

        private List<string> read(string sql, params string[] args)
        {
            ICursor c = db.WritableDatabase.RawQuery(sql, args);
            List<string> rows = new List<string>();
            while (c.MoveToNext())
                rows.Add(c.GetString(0));
            return rows;
        }

        [Fact]
        public void FirstUseCopiesTheResourceAndLaterUsesKeepWhatWasWritten()
        {
            // A copy that can't be written gives a null database.
            Directory.CreateDirectory(dbPath);
            Assert.Null(db.WritableDatabase);
            Directory.Delete(dbPath);

            Assert.NotNull(db.WritableDatabase);
            string shipped = Path.Combine(AppContext.BaseDirectory, "Resources", "raw", "trafficdede1.db");
            Assert.Equal(File.ReadAllBytes(shipped), File.ReadAllBytes(dbPath));

            // A second DbHelper reads what the first wrote, so later uses open the existing copy
            // rather than copying again.
            db.updatevar(7);
            Assert.Equal(7, new DbHelper(new selectimage()).getvar());

            // Each use closes the connection that it opened.
            int open = Process.GetCurrentProcess().HandleCount;
            for (int i = 0; i < 20; i++)
            {
                db.getvar();
                db.GetQuestion();
                db.updatesort(1, i);
            }
            // HandleCount counts every handle of the process, so a margin of ten is allowed; sixty
            // calls that each left one open would exceed it.
            Assert.InRange(Process.GetCurrentProcess().HandleCount, 0, open + 10);
        }

        [Fact]
        public void QuizSetsHoldNumQuestionsWithTheFirstFlaggedAndNotRepeated()
        {
            // The qnums are sorted before comparing, so only membership is checked: each shipped
            // question appears once.
            List<trafficlistview> set = db.GetQuestion(shippedQuestions.Length);
            Assert.Equal(shippedQuestions, set.Select(q => q.qnum).OrderBy(n => n));
            Assert.Equal(1, set[0].typplay);
            Assert.All(set.Skip(1), q => Assert.Equal(0, q.typplay));

            Assert.Equal(3, db.GetQuestion(3).Count);
            Assert.Equal(4, db.GetQuestiontime(4).Count);
        }

        [Fact]
        public void QuestionListsGiveEveryQuestionOrOnlyThatKind()
        {
            Assert.Equal(shippedQuestions, db.GetQuestion().Select(q => q.qnum));
            Assert.Equal(shippedQuestions, db.GetQuestionall().Select(q => q.qnum));
            // Four of the eight shipped questions are of the image kind; a null or unknown kind
            // gives an empty list, not an exception.
            Assert.Equal(new[] { 101, 301, 501, 701 }, db.GetQuestiontype("image").Select(q => q.qnum));
            Assert.Empty(db.GetQuestiontype(null));
            Assert.Empty(db.GetQuestiontype("unknown"));
        }

        [Fact]
        public void AnswerBlocksTogetherGiveEveryAnswerEachInItsQnumBlock()
        {
            List<answer11>[] blocks =
            {
                db.Getanswerall1(), db.Getanswerall2(), db.Getanswerall3(), db.Getanswerall4(),
                db.Getanswerall5(), db.Getanswerall6(), db.Getanswerall7(), db.Getanswerall8()
            };
            for (int block = 0; block < blocks.Length; block++)
            {
                Assert.NotEmpty(blocks[block]);
                // Block k, from Getanswerall(k+1), holds qnums 100k to 100k+99, and the last block
                // also holds every qnum from 700 up: qnum 401 gives 4, the fifth method, and 950
                // gives Math.Min(9, 7) = 7.
                Assert.All(blocks[block], a => Assert.Equal(block, Math.Min(a.qnum / 100, 7)));
            }
            // Comparing sorted ids checks that the blocks together hold Getanswerall's answers,
            // none lost or doubled.
            Assert.Equal(db.Getanswerall().Select(a => a.id).OrderBy(id => id),
                blocks.SelectMany(b => b).Select(a => a.id).OrderBy(id => id));

            Assert.Equal(2, db.Getanswer10(2).Count);
            // Asking for 100 gives only four answers, each with an image number, so the shipped
            // data bounds the count.
            List<answer11> withImages = db.Getanswer10(100);
            Assert.Equal(4, withImages.Count);
            Assert.All(withImages, a => Assert.True(a.imgnum > 0));
        }

        [Fact]
        public void LevelsPerModeKeepTheCurrentId()
        {
            db.updateleveltrue(2);
            db.updatelevelimage(3);
            db.updateleveltime(2);
            db.updateleveltext(3);
            Assert.Equal(new[] { 2, 3, 2, 3 }, new[] { db.getleveltrue(), db.getlevelimage(), db.getleveltime(), db.getleveltext() });

            // An id that the shipped levels lack makes the getter give 0, not the 2 set before.
            db.updateleveltrue(99);
            Assert.Equal(0, db.getleveltrue());
        }

        [Fact]
        public void CoinsPerModeStayWhicheverLevelIsCurrent()
        {
            db.updatecointrue(10);
            db.updatecoinimage(20);
            db.updatecointime(30);
            db.updatecointext(40);
            db.updateleveltrue(2);
            db.updatelevelimage(3);
            db.updateleveltime(2);
            db.updateleveltext(3);
            Assert.Equal(new[] { 10, 20, 30, 40 }, new[] { db.getcointrue(), db.getcoinimage(), db.getcointime(), db.getcointext() });
        }

        [Fact]
        public void SettingsAreStored()
        {
            db.updatevar(3);
            Assert.Equal(3, db.getvar());

            // updatesort sets qlevel only on the question with that qnum; 101 keeps its shipped 0.
            db.updatesort(201, 9);
            Assert.Equal(new[] { "9" }, read("select qlevel from questions where qnum=?", "201"));
            Assert.Equal(new[] { "0" }, read("select qlevel from questions where qnum=?", "101"));
        }

        [Fact]
        public void ImageNumbersAreStoredOnThatQuestionAndAnswer()
        {
            db.updateexamimage(42, 201);
            db.updateexamimageanswer(43, 401);
            // The third entry is qnum 201 with the new 42, while 101 keeps its shipped 205.
            Assert.Equal(new[] { 0, 205, 42 }, db.GetQuestion().Take(3).Select(q => q.imgnum));
            Assert.Equal(43, db.Getanswerall().Single(a => a.qnum == 401).imgnum);
        }

        [Fact]
        public void AccountsBelowFiveStayOnlyInAccdoc()
        {
            db.insertacctree(7, "Kasse", 1);
            db.insertacctree(3, null, 2);
            Assert.Equal(new[] { "7|Kasse|1" }, read("select accnum||'|'||accname||'|'||acctype from acctree order by accnum"));
            // Account 3, below five, reaches only accdoc; valto is 2500 on both, and 3||2500 shows
            // the null name stored as empty text, since SQLite's || gives null on a null operand.
            Assert.Equal(new[] { "3||2500", "7|Kasse|2500" }, read("select accnum||'|'||accname||'|'||valto from accdoc order by accnum"));
        }
    }
}
