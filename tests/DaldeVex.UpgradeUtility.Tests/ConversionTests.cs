using System.Data;
using System.Linq;
using DaldeVex.Model;
using DaldeVex.UpgradeUtility;
using Xunit;

// Job B (convert a 4.x account set): the gate on the AcctList [Index] version and the entities the
// conversion builds from the rows of the .adf tables, here rows made in memory instead of read by Jet.
public class ConversionTests
{
    [Theory]
    [InlineData("4.1.96", true)]
    [InlineData("3.9", false)]
    public void OnlyA4xIndexIsConverted(string version, bool accepted)
    {
        var index = new DataTable();
        index.Columns.Add(AcctList.Index.Columns.version);
        index.Rows.Add(version);
        Assert.Equal(accepted ? null : DaldeVex.Language.Strings.UpdateUtility_VersionMismatch, DataManager.checkDatabaseVersion(index));
    }

    [Theory]
    [InlineData(0, false, false)]
    [InlineData(1, true, false)]
    [InlineData(2, true, true)]
    public void OperatorLevelGivesEnabledAndAdmin(int level, bool enabled, bool admin)
    {
        var users = new DataTable();
        foreach (var column in new[] { "DESC", "FName", "UName", "PWD", "UserLevel" })
            users.Columns.Add(column);
        users.Rows.Add(" Front desk ", "Ann", " ann ", "pw", level.ToString());
        var user = ConversionViewModel.createOperator(users.DefaultView[0]);
        Assert.Equal(new object[] { "ann", "Front desk", level, enabled, admin },
            new object[] { user.UName, user.Description, user.UserLevel, user.UserEnabled, user.IsAdmin });
    }

    [Theory]
    [InlineData("NETWX PNL", true, false, 0)]
    [InlineData("PDL6100", false, true, 15)]
    public void FeatureRowPrivacyGoesByModel(string model, bool twoDoorMode, bool privacyEnable, int privacyDuration)
    {
        var features = new DataTable();
        foreach (var field in typeof(Acct.Features.Columns).GetFields())
            features.Columns.Add((string)field.GetValue(null), typeof(object));
        var row = features.Rows.Add(features.Columns.Cast<DataColumn>().Select(c => (object)false).ToArray());
        row[Acct.Features.Columns.prvEnbl] = true;
        row[Acct.Features.Columns.PRVDur] = 15;
        row[Acct.Features.Columns.doorNo] = 9;
        var profile = new LockProfile { LockID = 3, Model = model };

        var feature = ConversionViewModel.createFeature(row, profile);

        Assert.Same(feature, profile.Feature);
        Assert.Equal(new object[] { twoDoorMode, privacyEnable, privacyDuration, 3 },
            new object[] { feature.TwoDoorMode, feature.PrivacyEnable, feature.PrivacyDuration, feature.DoorNo });
    }

    [Fact]
    public void ScheduleRowKeepsOnlyAGivenDescription()
    {
        var schedules = new DataTable();
        foreach (var column in new[] { "EventNo", "Description", "ID", "Event", "Tzone" })
            schedules.Columns.Add(column);
        schedules.Rows.Add("2", "", "", "", "");
        schedules.Rows.Add("4", " Open ", "7", "5", "");
        var profile = new LockProfile();

        var empty = ConversionViewModel.createSchedule(schedules.Rows[0], profile);
        var open = ConversionViewModel.createSchedule(schedules.Rows[1], profile);

        Assert.Equal(new object[] { 2, null, 0 }, new object[] { empty.EventNo, empty.Description, empty.Event });
        Assert.Equal(new object[] { 4, "Open", 5, 7 }, new object[] { open.EventNo, open.Description, open.Event, open.ID });
    }
}
