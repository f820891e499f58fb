/*
 * Copies a bundled SQLite database out of the app's raw resources the first time it is needed,
 * then serves small read and write methods over its question, answer, allvariable and level
 * tables. Each data method gets its own connection from the overridden WritableDatabase property
 * and closes it when done on the normal path; that property copies the file when it is absent and
 * then opens it read-write. The four level tables leveltrue, levelimage, leveltext and leveltime
 * share one pattern: one update moves the single curr = 1 flag, another writes a coin value to
 * every row, and two getters read id or coin from the flagged row. The question and answer readers
 * turn cursor rows into trafficlistview or answer11 objects, taking the whole table, a qnum band
 * or a random sample. Read failures are caught and give 0, a partial list or null, while the write
 * methods have no catch and let exceptions reach the caller.
 */
using System;
using System.IO;
using Android.Content;
using Android.Database;
using Android.Database.Sqlite;
using System.Collections.Generic;


namespace trafficcdeutsch
{
    /// <summary>
    /// The database comes from a copied file and not from the helper's create and upgrade
    /// callbacks, which are both empty here, so the VERSION passed to the base constructor causes
    /// no schema work in this class.
    /// </summary>
    public class DbHelper : SQLiteOpenHelper
    {
        /// <summary>
        /// Kept from the constructor so that CreateSQLiteDB can open the raw resource that holds
        /// the bundled database.
        /// </summary>
        private Context context;
        /// <summary>
        /// Folder that holds the copied database. GetSQLitePath joins it with DB_NAME, and during
        /// the copy a temporary file with a .tmp suffix is written beside it.
        /// </summary>
        private static string DB_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
        /// <summary>
        /// Name of the copied file, and also the name handed to the base helper's constructor.
        /// </summary>
        private static string DB_NAME = "trafficdede1.db";
        private static int VERSION = 1;


        /// <summary>
        /// Only stores the context. No file is touched until WritableDatabase is first read.
        /// </summary>
        public DbHelper(Context context) : base(context, DB_NAME, null, VERSION)
        {
            this.context = context;

        }

        /// <summary>
        /// Used both for the existence check and as the rename target, so the copy and the open
        /// always work on the same path.
        /// </summary>
        private string GetSQLitePath()
        {
            return Path.Combine(DB_PATH, DB_NAME);
        }


        /// <summary>
        /// Each read of this property runs CreateSQLiteDB again and yields a separate connection,
        /// or null if the copy or the open failed. That is why every method below closes the
        /// connection it received instead of keeping one open.
        /// </summary>
        public override SQLiteDatabase WritableDatabase => CreateSQLiteDB();

        /// <summary>
        /// Returns an open read-write connection to the file at GetSQLitePath, copying the file out
        /// of the raw resource first when it is absent. Any exception is caught, so a failed copy
        /// or open returns null instead of throwing.
        /// </summary>
        private SQLiteDatabase CreateSQLiteDB()
        {
            SQLiteDatabase db = null;

            //  copy database
            string dbPath = GetSQLitePath();

            // On the copy path both streams are handed to CopySQLiteDB, and its finally block
            // closes them. This method has no close call of its own.
            Stream streamSQLite = null;
            FileStream streamWrite = null;

            // Becomes true when the file was already there, or when both the copy and the rename
            // succeeded. The file is opened only in those cases.
            bool dbExists = false;

            try
            {

                // The copy happens only when the file is missing. It is written to a temporary file
                // that takes the database's name only once complete, so an interrupted copy is made
                // again on the next run.
                if (File.Exists(dbPath))
                {
                    dbExists = true;
                }
                else
                {
                    streamSQLite = context.Resources.OpenRawResource(Resource.Raw.trafficdede1);
                    // Create truncates what an interrupted copy left in the temporary file.
                    streamWrite = new FileStream(dbPath + ".tmp", FileMode.Create, FileAccess.Write);

                    if (streamSQLite != null && streamWrite != null)
                    {
                        // If the copy reports failure, the .tmp file is left as it is and dbExists
                        // stays false. db is then null for this call, and the next call starts the
                        // copy over.
                        if (CopySQLiteDB(streamSQLite, streamWrite))
                        {
                            // The rename runs only after CopySQLiteDB has closed the write stream,
                            // so the file under the database name is complete when it appears.
                            File.Move(dbPath + ".tmp", dbPath);
                            dbExists = true;
                        }
                    }
                }

                // OpenReadwrite is passed without a create flag, so only the copied or already
                // present file can be opened here.
                if (dbExists)
                    db = SQLiteDatabase.OpenDatabase(dbPath, null, DatabaseOpenFlags.OpenReadwrite);

            }
            catch
            {
            }

            // Null whenever the copy failed or any step threw.
            return db;

        }
        

        /// <summary>
        /// Copies the raw resource into the temporary file and reports whether the whole source was
        /// read without an exception. Both streams are closed in finally whatever the outcome, so
        /// the caller must not use them afterwards.
        /// </summary>
        private bool CopySQLiteDB(System.IO.Stream streamSQLite, FileStream streamWriter)
        {
            bool rpta = false;
            // A Read can return fewer bytes than the buffer holds, so each write passes only
            // length bytes. For example, a 2500-byte resource is copied as reads of 1024, 1024 and
            // 452 bytes, and then a read of 0 ends the loop.
            int size = 1024;//bytes
            byte[] buffer = new byte[size];

            try
            {
                // The first read happens before the loop, so an empty resource writes nothing and
                // the method still returns true.
                int length = streamSQLite.Read(buffer, 0, size);

                while (length > 0)
                {
                    streamWriter.Write(buffer, 0, length);
                    length = streamSQLite.Read(buffer, 0, size);
                }

                // Reached only after the source is exhausted and Read has returned 0. An exception
                // inside the loop skips this line and leaves the result false.
                rpta = true;
            }
            catch
            {
            }
            finally
            {
                // Closing the FileStream flushes its buffered bytes before the caller renames the
                // file.
                streamWriter.Close();
                streamSQLite.Close();
            }
            return rpta;

        }

        
        /// <summary>
        /// Empty: the schema and data come from the bundled file, not from SQL run here.
        /// </summary>
        public override void OnCreate(SQLiteDatabase db)
        {
                  
        }

        /// <summary>
        /// Empty, so a change of VERSION alters nothing in the copied file through this callback.
        /// </summary>
        public override void OnUpgrade(SQLiteDatabase db, int oldVersion, int newVersion)
        {

        }

		
        /// <summary>
        /// Writes sortnum into qlevel of every questions row whose qnum matches. Both values are
        /// ints, so the interpolated SQL holds only numeric literals. There is no try block, so a
        /// failure to open the database or execute the SQL reaches the caller.
        /// </summary>
        public void updatesort(int qnum,int sortnum)
        {

            string sql = "update questions "+
                $" set qlevel={sortnum} where qnum={qnum} ";
            var dbb = this.WritableDatabase;
            dbb.ExecSQL(sql);
            dbb.Close();
        }

        /// <summary>
        /// Stores sortnum in first1 of the allvariable row with id 1, the value that getvar reads
        /// back. If that row does not exist, nothing changes and getvar keeps returning 0.
        /// </summary>
        public void updatevar(int sortnum)
        {

            string sql = "update allvariable "+
                $" set first1={sortnum} where id=1 ";
            var dbb = this.WritableDatabase;
            dbb.ExecSQL(sql);
            dbb.Close();
        }

        /// <summary>
        /// Sets imgnum on a questions row by qnum. The question readers below pass this value on as
        /// the images argument of each trafficlistview.
        /// </summary>
        public void updateexamimage(int imageID,int qnum)
        {
            string sql ="";
            var dbb = this.WritableDatabase;
            sql = $"update questions "+
                $" set imgnum={imageID} where qnum={qnum}";
            dbb.ExecSQL(sql);
            dbb.Close();
        }

        /// <summary>
        /// The same update on the answer table. Its imgnum also decides whether Getanswer10 can
        /// pick the row, because that method selects only rows with imgnum &gt; 0.
        /// </summary>
        public void updateexamimageanswer(int imageID, int qnum)
        {
            string sql = "";
            var dbb = this.WritableDatabase;
            sql = $"update answer " +
                $" set imgnum={imageID} where qnum={qnum}";
            dbb.ExecSQL(sql);
            dbb.Close();
        }
        /// <summary>
        /// Runs three statements in one transaction: an insert into acctree, a delete of every
        /// acctree row with accnum below 5, and an insert into accdoc with valto 2500. accname is
        /// bound as a parameter, with null stored as an empty string, while accnum and acctype are
        /// ints written into the SQL text.
        /// </summary>
        public void insertacctree(int accnum, string accname, int acctype)
        {

            string sql = "insert into acctree(accnum,accname,acctype) " +
                $"values({accnum},?," + acctype + ") ";
            string sql1 = $"insert into accdoc(accnum,accname,valto) " +
                $"values({accnum},?,2500) ";
            string sql3 = $"delete from acctree "+
                $"where accnum <5 ";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);
            stat.BindString(1, accname ?? "");
            var stat3 = db.CompileStatement(sql3);
            var stat1 = db.CompileStatement(sql1);
            stat1.BindString(1, accname ?? "");
            // The order matters. The delete runs after the acctree insert, so a call with accnum 3
            // inserts that row and then removes it within the same transaction, while the last
            // statement still adds the accdoc row for 3.
            stat.Execute();
            stat3.Execute();
            stat1.Execute();
            // Marking the transaction successful before EndTransaction commits all three
            // statements together. If any Execute throws, this line is not reached.
            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();

        }
        /// <summary>
        /// Makes currlevel the current leveltrue row. First curr is cleared on every row, then it
        /// is set to 1 on the row whose id is currlevel, all in one transaction. At most one row is
        /// left flagged, and none if the id does not exist; in that case getleveltrue and
        /// getcointrue return 0.
        /// </summary>
        public void updateleveltrue(int currlevel )
        {
            string sql = "update leveltrue "+
                $" set curr = 0";
            string sql1 = "update leveltrue "+
                $" set curr = 1 where id={currlevel} ";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);

            var stat1 = db.CompileStatement(sql1);
            // The clear must run before the set. In the other order, the newly set row would be
            // cleared as well.
            stat.Execute();

            stat1.Execute();
            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();

        }

        /// <summary>
        /// The same two-step move of the curr flag as updateleveltrue, applied to levelimage.
        /// getlevelimage and getcoinimage read the flagged row.
        /// </summary>
        public void updatelevelimage(int currlevel)
        {
            string sql = "update levelimage "+
                $" set curr = 0";
            string sql1 = "update levelimage "+
                $"set curr = 1 where id={currlevel} ";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);

            var stat1 = db.CompileStatement(sql1);
            stat.Execute();

            stat1.Execute();
            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();

        }

        /// <summary>
        /// There is no WHERE clause, so every leveltime row gets this coin value. getcointime then
        /// returns it, whichever row holds curr = 1.
        /// </summary>
        public void updatecointime(int coin)
        {
            string sql = "update leveltime "+
                $" set coin = {coin}";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);
            stat.Execute();

            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();
        }
        /// <summary>
        /// Writes coin to every levelimage row, the value getcoinimage returns for the flagged row.
        /// </summary>
        public void updatecoinimage(int coin)
        {
            string sql = "update levelimage "+
                $" set coin = {coin}";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);
            stat.Execute();

            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();
        }
        /// <summary>
        /// Writes coin to every leveltext row, the value getcointext reads back.
        /// </summary>
        public void updatecointext(int coin)
        {
            string sql = "update leveltext "+
                $" set coin = {coin}";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);
            stat.Execute();

            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();
        }
        /// <summary>
        /// Writes coin to every leveltrue row, the value getcointrue reads back.
        /// </summary>
        public void updatecointrue(int coin)
        {
            string sql = "update leveltrue "+
                $" set coin = {coin}";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);
            stat.Execute();

            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();
        }
        /// <summary>
        /// Moves the curr flag on leveltime, clearing it everywhere before setting it on id
        /// currlevel, for getleveltime and getcointime.
        /// </summary>
        public void updateleveltime(int currlevel)
        {
            string sql = "update leveltime "+
                $" set curr = 0";
            string sql1 = "update leveltime "+
                $"set curr = 1 where id={currlevel} ";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);

            var stat1 = db.CompileStatement(sql1);
            stat.Execute();

            stat1.Execute();
            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();

        }
        /// <summary>
        /// Moves the curr flag on leveltext in the same clear-then-set order, for getleveltext and
        /// getcointext.
        /// </summary>
        public void updateleveltext(int currlevel)
        {
            string sql = "update leveltext "+
                $" set curr = 0";
            string sql1 = "update leveltext "+
                $"set curr = 1 where id={currlevel} ";

            var db = this.WritableDatabase;
            db.BeginTransactionNonExclusive();
            var stat = db.CompileStatement(sql);

            var stat1 = db.CompileStatement(sql1);
            stat.Execute();

            stat1.Execute();
            db.SetTransactionSuccessful();
            db.EndTransaction();
            db.Close();

        }

        /// <summary>
        /// Returns the id of the leveltrue row with curr = 1. If several rows carry the flag, the
        /// loop keeps the last one read. If the database could not be opened, the exception from
        /// RawQuery on a null connection is caught and 0 is returned.
        /// </summary>
        public int getleveltrue()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT id as sss1 FROM leveltrue where curr=1   ", null);
                if (c == null) return 0;
                // On an empty result MoveToFirst fails, the loop is skipped and the initial 0 is
                // returned.
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                // These closes run only when the cursor was not null and nothing threw.
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }

        /// <summary>
        /// Reads first1 from allvariable row 1, the value updatevar writes. Returns 0 when that row
        /// is missing or the read fails.
        /// </summary>
        public int getvar()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT first1 as sss1 FROM allvariable where id=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }
        /// <summary>
        /// Id of the flagged levelimage row, or 0 when no row is flagged. This is the counterpart
        /// of updatelevelimage.
        /// </summary>
        public int getlevelimage()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT id as sss1 FROM levelimage where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }
        /// <summary>
        /// Coin of the flagged levelimage row. Because updatecoinimage writes coin to every row,
        /// this returns the last written value whenever some row is flagged.
        /// </summary>
        public int getcoinimage()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT coin as sss1 FROM levelimage where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }
        /// <summary>
        /// Coin of the flagged leveltrue row, or 0 when no row has curr = 1.
        /// </summary>
        public int getcointrue()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT coin as sss1 FROM leveltrue where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }
        /// <summary>
        /// Coin of the flagged leveltext row, or 0 when no row has curr = 1.
        /// </summary>
        public int getcointext()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT coin as sss1 FROM leveltext where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }
        /// <summary>
        /// Id of the flagged leveltext row, as set by updateleveltext.
        /// </summary>
        public int getleveltext()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT id as sss1 FROM leveltext where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }


        /// <summary>
        /// Id of the flagged leveltime row, as set by updateleveltime.
        /// </summary>
        public int getleveltime()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT id as sss1 FROM leveltime where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }

        /// <summary>
        /// Coin of the flagged leveltime row, as written by updatecointime.
        /// </summary>
        public int getcointime()
        {
            var db = this.WritableDatabase;
            int value = 0;
            try
            {
                ICursor c = db.RawQuery("SELECT coin as sss1 FROM leveltime where curr=1   ", null);
                if (c == null) return 0;
                if (c.MoveToFirst())
                do
                {
                    value = c.GetInt(c.GetColumnIndex("sss1"));

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return value;

        }
        /// <summary>
        /// Builds a list of up to num questions. It starts with one random question, passed 1 as
        /// the last constructor argument, then adds up to num - 1 other random questions passed 0.
        /// Each item gets an empty answer string and its own random rgood.
        /// </summary>
        public List<trafficlistview> GetQuestion(int num)
        {
            // Reduced because the first query already supplies one question. For num 10, the
            // second query asks for 9 more, giving 10 items when the table has at least 10 rows.
            // For num 1 the limit is 0 and only the first question is returned. For num 0 or below
            // the limit is negative, which SQLite treats as no limit, so all remaining questions
            // follow.
            num = num - 1;
            List<trafficlistview> list = new List<trafficlistview>();
            var db = this.WritableDatabase;
            ICursor c;
            // random.Next(1, 100) yields values from 1 to 99 inclusive.
            Random random = new Random();
            int rgood = 0;
            int num1 = 0;
            try { 
                // Picks one row in random order. With an empty table, the list stays empty and the
                // second query runs with num1 still 0.
                c = db.RawQuery ( "SELECT * FROM questions   ORDER BY random() limit 1 ", null);
           
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    // num1 keeps the qnum of the first question so the second query can exclude
                    // it.
                    num1 = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images= c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = random.Next(1, 100);

                    trafficlistview rg = new trafficlistview(qtext, qimg, num1, ans, rgood, images, 1);
                    list.Add(rg);


                } while (c.MoveToNext());
                c.Close();
                // Excluding num1 keeps the first question from appearing twice. The SQL is built
                // by concatenating two ints.
                c = db.RawQuery("SELECT * FROM questions  where  qnum!=" + num1 + "   ORDER BY random() limit " + num + " ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
              int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = random.Next(1, 100);
                    trafficlistview rg = new trafficlistview(qtext, qimg, qnum, ans, rgood, images, 0);
                    list.Add(rg);

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            // If an exception occurs midway, the items added so far are returned. Null is returned
            // only when a cursor is null.
            return list;
        }


        /// <summary>
        /// Returns up to num random questions, each passed 0 as the flag and given a random rgood
        /// from 1 to 99. num1 stays 0, so the filter excludes only a question whose qnum is 0. A
        /// negative num gives a negative LIMIT, which SQLite reads as unlimited.
        /// </summary>
        public List<trafficlistview> GetQuestiontime(int num)
        {
            
            List<trafficlistview> list = new List<trafficlistview>();
            var db = this.WritableDatabase;
            ICursor c;
            Random random = new Random();
            int rgood = 0;
            int num1 = 0;
            try
            {
                
                c = db.RawQuery("SELECT * FROM questions  where  qnum!=" + num1 + "   ORDER BY random() limit " + num + " ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = random.Next(1, 100);
                    trafficlistview rg = new trafficlistview(qtext, qimg, qnum, ans, rgood, images, 0);
                    list.Add(rg);

                } while (c.MoveToNext());
                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
        /// <summary>
        /// Returns every question in table order with rgood 0 and flag 0. If the table is empty,
        /// the list is empty.
        /// </summary>
        public List<trafficlistview> GetQuestion()
        {
           
            List<trafficlistview> list = new List<trafficlistview>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM questions   ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    trafficlistview rg = new trafficlistview(qtext, qimg, qnum, ans, rgood, images, 0);
                    list.Add(rg);

                } while (c.MoveToNext());


                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
        /// <summary>
        /// Returns every question whose typ1 equals typp, with rgood 0 and flag 0 for each item.
        /// typp is bound as a query parameter, and null is matched as an empty string.
        /// </summary>
        public List<trafficlistview> GetQuestiontype(string typp)
        {
          
            List<trafficlistview> list = new List<trafficlistview>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM questions  where typ1=?  ", new string[] { typp ?? "" });
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    trafficlistview rg = new trafficlistview(qtext, qimg, qnum, ans, rgood, images, 0);
                    list.Add(rg);

                } while (c.MoveToNext());


                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
        /// <summary>
        /// Produces the same rows and values as GetQuestion(): all questions with rgood 0 and flag
        /// 0.
        /// </summary>
        public List<trafficlistview> GetQuestionall()
        {
           
            List<trafficlistview> list = new List<trafficlistview>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM questions    ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    trafficlistview rg = new trafficlistview(qtext, qimg, qnum, ans, rgood, images, 0);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Reads the whole answer table into answer11 objects. Each object takes id, answered,
        /// answertrue, qnum and imgnum from its row, with the constant 1 as the third argument and
        /// 0 as rgood.
        /// </summary>
        public List<answer11> Getanswerall()
        {
          
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer    ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
        /// <summary>
        /// Getanswerall1 through Getanswerall8 split the answer table into qnum bands: below 100,
        /// 100 to 199, 200 to 299 and so on up to 600 to 699, then 700 and above. The bounds meet
        /// with no gap or overlap, so each integer qnum falls in exactly one band; for example, a
        /// qnum of 199 is matched only by Getanswerall2.
        /// </summary>
        public List<answer11> Getanswerall1()
        {
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer where qnum<100   ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue  = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);

                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Band from 100 to 199 inclusive, built the same way as the full-table reader.
        /// </summary>
        public List<answer11> Getanswerall2()
        {
           
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >99 and qnum <200  ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Band from 200 to 299 inclusive.
        /// </summary>
        public List<answer11> Getanswerall3()
        {
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >199 and qnum <300 ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Band from 300 to 399 inclusive.
        /// </summary>
        public List<answer11> Getanswerall4()
        {
          
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >299 and qnum <400 ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Band from 400 to 499 inclusive.
        /// </summary>
        public List<answer11> Getanswerall5()
        {
          
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >399 and qnum <500  ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Band from 500 to 599 inclusive.
        /// </summary>
        public List<answer11> Getanswerall6()
        {
           
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >499 and qnum <600 ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }

        /// <summary>
        /// Band from 600 to 699 inclusive.
        /// </summary>
        public List<answer11> Getanswerall7()
        {
            
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >599 and qnum <700 ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
        /// <summary>
        /// Open-ended top band: every qnum of 700 or more, so rows numbered beyond 799 also land
        /// here.
        /// </summary>
        public List<answer11> Getanswerall8()
        {
          
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer  where qnum >699  ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
        /// <summary>
        /// Returns up to levelsum1 randomly ordered answer rows whose imgnum is above 0. For
        /// levelsum1 10 at most 10 rows come back even if more qualify, and fewer come back when
        /// fewer rows have an image number set. A negative levelsum1 gives a negative LIMIT, which
        /// SQLite treats as no limit.
        /// </summary>
        public List<answer11> Getanswer10(int levelsum1)
        {
            
            List<answer11> list = new List<answer11>();
            var db = this.WritableDatabase;
            ICursor c;
            int rgood = 0;
            try
            {
                c = db.RawQuery("SELECT * FROM answer where imgnum > 0   ORDER BY random() limit " + levelsum1 + " ", null);
                if (c == null) return null;
                if (c.MoveToFirst())
                do
                {
                    string qtext = c.GetString(c.GetColumnIndex("qtext"));
                    string qimg = c.GetString(c.GetColumnIndex("qimg"));
                    int qnum = c.GetInt(c.GetColumnIndex("qnum"));
                    string ans = "";
                    int images = c.GetInt(c.GetColumnIndex("imgnum"));
                    rgood = 0;
                    int id = c.GetInt(c.GetColumnIndex("id"));
                    int answered = c.GetInt(c.GetColumnIndex("answered"));
                    int answertrue = c.GetInt(c.GetColumnIndex("answertrue"));
                    answer11 rg = new answer11(id,answered,1,qtext, qimg, qnum, ans, rgood, images, answertrue);
                    list.Add(rg);

                } while (c.MoveToNext());

                c.Close();
                db.Close();
            }
            catch
            {

            }
            return list;
        }
    }
}
