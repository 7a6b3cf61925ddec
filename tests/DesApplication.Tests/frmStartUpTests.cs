/*
 * Checks the look-up that frmMain_Load begins by reading the clssStubs engine tables around a
 * single funRun. The tests cover the new Info row, the static values left in clssFixed, and
 * whether the update button shows. Two tests change DataSource, DataSourceNode or
 * DataApplicationVer rows for one run and put them back in finally, because funStubs keeps one
 * engine for every test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DesStubs;
using Xunit;
using static DesApplication.Tests.clssUi;

namespace DesApplication.Tests
{
    /// <summary>The start-up look-up that frmMain_Load starts, against the stand-ins.</summary>
    public class frmStartUpTests
    {
        [Fact]
        public void StartUpStoresInfoAndShowsTheUpdate()
        {
            clssTable info = funStubs().Engine.DicTables["Info"];
            int before = info.Rows.Count;
            funRun(frm =>
            {
                // The button is read only after the look-up ends, since the look-up sets what it
                // shows.
                funWaitLookUp(frm);
                Button btnUpdat = funField<Button>(frm, "btnUpdat");
                Assert.True(btnUpdat.Visible);
                Assert.Equal("Verson 1.2 available", btnUpdat.Text);
            });
            // These statics are read after funRun returns, so they hold what the look-up left.
            Assert.Equal("http://127.0.0.1:8088/update", clssFixed.AppUpdateWebSite);
            Assert.Equal("Loopbackland", clssFixed.InfoCountry);
            // Skip before together with Single requires exactly one new Info row from this
            // start-up.
            object[] row = info.Rows.Skip(before).Single();
            Assert.Equal("127.0.0.1", row[info.funIndex("InfoIP")]);
            Assert.Equal("Loopbackland", row[info.funIndex("InfoCountry")]);
            Assert.Equal("Localhost City", row[info.funIndex("InfoCity")]);
            Assert.Equal(DateTime.Today, ((DateTime)row[info.funIndex("InfoDate")]).Date);
        }

        [Fact]
        public void ASourceWithoutTheStartMarkerIsPassedOver()
        {
            clssSqlEngine engine = funStubs().Engine;
            clssTable sources = engine.DicTables["DataSource"], nodes = engine.DicTables["DataSourceNode"], info = engine.DicTables["Info"];
            // Tried first: the update page holds "</p>" but no "<country>".
            object[] source = { 2, "http://127.0.0.1:8088/update", true, 0 };
            // The node's second value, 2, matches the source's first value, which ties the two
            // together.
            object[] node = { 99, 2, "InfoCountry", "<country>", "</p>" };
            sources.Rows.Add(source);
            nodes.Rows.Add(node);
            int before = info.Rows.Count;
            try
            {
                // funWaitLookUp fits funRun's Action<frmMain> directly, so the run only waits for
                // the look-up.
                funRun(funWaitLookUp);
            }
            finally { sources.Rows.Remove(source); nodes.Rows.Remove(node); }
            // There is still one new row, with the country taken from the existing source.
            Assert.Equal("Loopbackland", info.Rows.Skip(before).Single()[info.funIndex("InfoCountry")]);
        }

        [Fact]
        public void NoNewerVersionShowsNoNotice()
        {
            clssTable versions = funStubs().Engine.DicTables["DataApplicationVer"];
            // Single requires exactly one row with AppRank 2. Removing it leaves no newer version
            // for this run, and finally adds it back.
            object[] newer = versions.Rows.Single(r => (int)r[versions.funIndex("AppRank")] == 2);
            versions.Rows.Remove(newer);
            try
            {
                funRun(frm =>
                {
                    funWaitLookUp(frm);
                    Assert.False(funField<Button>(frm, "btnUpdat").Visible);
                });
            }
            finally { versions.Rows.Add(newer); }
        }
    }
}
