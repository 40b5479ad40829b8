/*
 * Exercises the log database through MainWorker, AccessDatabaseManager and DupeCheck against a new
 * file in a temp folder. NewLog sets the program's paths, creates the database and opens the
 * persistent connection that AddRecord and OpenLogFile use. OpenLogFile fills QSOList.QSOlist from
 * the file. The tests then compare that list, the record count, the keys and a date and time query
 * with what was added, edited or deleted.
 */
using System;
using System.IO;
using Xunit;
using ZalleDor;

namespace ZalleDor.Tests
{
    // The log database through the program's own calls, kept by the Jet stand-in in a temp file.
    public class DatabaseTests
    {
        /// <summary>
        /// Network logging is switched off so that AddRecord only writes the local file.
        /// </summary>
        static string NewLog()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            MainWorker.userPathSettings = MainWorker.userPathShared = dir;
            MainWorker.userPathFile = dir + "\\LogData.mdb";   // joined as MainWorker joins it
            NetworkLogging.TCPNetworkLogging = false;
            MainWorker.CreateNewAccessDatabase(MainWorker.userPathFile);
            AccessDatabaseManager.OpenAccessPersistentConnection(MainWorker.userPathFile);
            return MainWorker.userPathFile;
        }

        /// <summary>
        /// Every contact is on 20 CW with county PULA, so the dupe check can vary the band alone.
        /// </summary>
        static VariablesQSORecord Qso(string call, string date, string time, string serial)
        {
            return new VariablesQSORecord { fldCall = call, fldDateStr = date, fldTimeOnStr = time, fldSerialNoR = serial,
                fldBand = "20", fldModeContest = "CW", fldMode = "CW", fldCountyR = "PULA", fldCountyS = "", fldPoints = 2 };
        }

        [Fact]
        public void CreatesLogAddsContactsAndReadsThemBack()
        {
            string file = NewLog();
            MainWorker.AddRecord(Qso("K5ABC", "2026/03/07", "0130", "007"), 0);
            MainWorker.OpenLogFile(file);
            MainWorker.AddRecord(Qso("W1AW", "2026/03/07", "0131", "0130"), 1);
            // The persistent connection is closed before UpdateLogFile reads the file again.
            AccessDatabaseManager.CloseMDBConnection();
            MainWorker.UpdateLogFile(file);
            Assert.Equal(2, QSOList.QSOlist.Count);
            // The keys come out as 1 and 2, in the order the records were added.
            Assert.Equal(new[] { 1, 2 }, new[] { QSOList.QSOlist[0].fldPrimaryKey, QSOList.QSOlist[1].fldPrimaryKey });
            // The time and serial keep their leading zeros, so they are stored and read as text,
            // not numbers.
            Assert.Equal("0130", QSOList.QSOlist[0].fldTimeOnStr);
            Assert.Equal("007", QSOList.QSOlist[0].fldSerialNoR);
            Assert.Equal("0130", QSOList.QSOlist[1].fldSerialNoR);
            Assert.Equal(2.0, QSOList.QSOlist[1].fldPoints);
            Assert.Equal(2, MainWorker.CheckQSOCount(file));
            // The call, date and time of the second contact lead back to its key, 2.
            Assert.Equal(2, MainWorker.DetermineLastIndexNumberEntered(file, "W1AW", "2026/03/07", "0131"));
        }

        [Fact]
        public void DeleteKeepsKeysAndSortQueryOrdersByDateAndTime()
        {
            string file = NewLog();
            MainWorker.AddRecord(Qso("K5ABC", "2026/03/08", "1200", "1"), 0);
            // The apostrophe in O'NEIL must survive being written and read back.
            MainWorker.AddRecord(Qso("O'NEIL", "2026/03/07", "2300", "2"), 0);
            MainWorker.OpenLogFile(file);

            // The statement the log's Delete runs (Form1.ModeAndFileMenus.cs).
            AccessDatabaseManager.SendSQLCommandResetCounter(file, "delete from tblcontacts where fldPrimaryKey=" + 1);
            MainWorker.AddRecord(Qso("N5DEF", "2026/03/06", "0005", "3"), 0);
            MainWorker.OpenLogFile(file);

            // After key 1 is deleted, the list holds keys 2 and 3. The new record gets 3, so the
            // deleted key is not reused.
            Assert.Equal(new[] { "O'NEIL", "N5DEF" }, QSOList.QSOlist.ConvertAll(q => q.fldCall).ToArray());
            Assert.Equal(3, QSOList.QSOlist[1].fldPrimaryKey);
            Assert.Equal(2, MainWorker.CheckQSOCount(file));

            // Sorting by date and then time puts the March 6 contact before the March 7 one,
            // whatever their keys.
            MainWorker.RetrieveTempRecordsQuery(file, "select * from tblcontacts order by fldDateStr, fldTimeOnStr");
            Assert.Equal(new[] { "N5DEF", "O'NEIL" }, QSOListTemp.QSOlistTemp.ConvertAll(q => q.fldCall).ToArray());
        }

        [Fact]
        public void EditedRecordKeepsItsKeyAndText()
        {
            string file = NewLog();
            MainWorker.AddRecord(Qso("K5ABC", "2026/03/08", "1200", "1"), 0);
            // Editing record 1 replaces its fields but keeps the key, with no second row added.
            MainWorker.EditExistingRecord(file, Qso("K5XYZ", "2026/03/08", "0905", "010"), 1);
            MainWorker.OpenLogFile(file);
            Assert.Single(QSOList.QSOlist);
            Assert.Equal(1, QSOList.QSOlist[0].fldPrimaryKey);
            Assert.Equal("K5XYZ", QSOList.QSOlist[0].fldCall);
            Assert.Equal("0905", QSOList.QSOlist[0].fldTimeOnStr);
            Assert.Equal("010", QSOList.QSOlist[0].fldSerialNoR);
        }

        [Fact]
        public void DupeCheckIgnoresCaseAndNeedsSameBandAndMode()
        {
            NewLog();
            MainWorker.AddRecord(Qso("K5ABC", "2026/03/07", "0130", "1"), 0);
            Variables.currentBand = "20";
            Variables.currentMode = "CW";
            // A lowercase call still counts as a dupe on the same band and mode; on 40 the same
            // call is not a dupe.
            Assert.Equal(1, DupeCheck.DupeCheckFromFile("k5abc", "pula", ""));
            Variables.currentBand = "40";
            Assert.Equal(0, DupeCheck.DupeCheckFromFile("K5ABC", "PULA", ""));
        }
    }
}
