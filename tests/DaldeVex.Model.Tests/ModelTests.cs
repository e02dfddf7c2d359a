using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DaldeVex.Language;
using DaldeVex.Model;
using DaldeVex.Model.Helpers;
using DaldeVex.Model.LockModel;
using Xunit;

public class ModelTests
{
    // a lock model's capabilities by lock type and by name.
    [Fact]
    public void LockModelCatalogueAnswersByTypeAndName()
    {
        Assert.Equal("PDL6100", MinorModelList.getModelName(50));
        Assert.Equal(5000, MinorModelList.getModelMaxUser("PDL6100"));
        Assert.Equal((int)LockInterface.PinAndProx, MinorModelList.getModelInterface("PDL6100"));
        Assert.Equal(Strings.Gateways_NotListed, MinorModelList.getModelName(999));
        Assert.Equal(0, MinorModelList.getModelMaxUser("NoSuchLock"));
        var model = MinorModelList.minorModelList["PDL6100"];
        Assert.True(model.networkModel);
        Assert.Equal(2, model.getDayLightSavingTimes().Count);
    }

    // A display code of the nomenclature table finds its family's model.
    [Theory]
    [InlineData("N95J0", 36, true, LockInterface.PinAndProx)]
    [InlineData("N90T3", 45, false, LockInterface.ProxOnly)]
    [InlineData("N95S8", 48, true, LockInterface.PinAndProx)]
    [InlineData("N9000", 75, false, LockInterface.ProxOnly)]
    public void NomenclatureCodeResolvesToFamily(string code, int lockType, bool deadbolt, LockInterface face)
    {
        var model = MinorModelList.minorModelList[code];
        Assert.Equal(lockType, model.lockType);
        Assert.Equal(deadbolt, model.IsDeadboltEnabled);
        Assert.Equal(face, model.Interface);
        Assert.DoesNotContain(MinorModelList.getMinorModels(model), m => m.IsNomenClature);
    }

    [Fact]
    public void ModelFamiliesAndUserLists()
    {
        var swipe = MinorModelList.minorModelList["N95-I\\S\\L-1\\2"];
        Assert.Equal(Model7.modelNo, swipe.modelValue);
        Assert.True(swipe.IsSwipeEnabled);
        Assert.Equal(11, swipe.startNormalUserID);
        Assert.Equal(Enumerable.Range(1, 300), new DL2800().getUserList());
        Assert.Equal(202, new DL2800().noUser);
        Assert.Equal(25, new PDL3000().getDayLightSavingTimes().Last().value);
        var model2 = MinorModelList.getMinorModels(new DL3500());
        Assert.All(model2, m => Assert.Equal(2, m.modelValue));
        Assert.Contains(model2, m => m.name == "DL3500");
    }

    // code rules (length, master and 10013 users, ambush prefix, duplicates and subsets).
    [Theory]
    [InlineData("12", 5, "min3")]
    [InlineData("1234567", 5, "max6")]
    [InlineData("12345", 10001, "min6")]
    [InlineData("12", 10013, "min3")]
    [InlineData("", 10013, null)]
    [InlineData("99123", 5, "ambush")]
    [InlineData("4567", 5, "duplicate")]
    [InlineData("456", 5, "subset")]
    [InlineData("45678", 5, "subset")]
    [InlineData("4567", 7, null)]
    [InlineData("45999", 5, null)]
    public void CodeValidation(string code, int id, string expected)
    {
        var users = new List<GlobalUser> { new GlobalUser { ID = 7, Code = "4567", User = "Ann" } };
        var messages = new Dictionary<string, string>
        {
            { "min3", string.Format(Strings.GlobalUsers_UserCodeMinLengthCheck, 3) },
            { "min6", string.Format(Strings.GlobalUsers_UserCodeMinLengthCheck, 6) },
            { "max6", string.Format(Strings.GlobalUsers_UserCodeMaxLengthCheck, 6) },
            { "ambush", Strings.GlobalUsers_AmbushCodeConflict },
            { "duplicate", string.Format(Strings.GlobalUsers_UserCodeDuplicate, "Ann") },
            { "subset", string.Format(Strings.GlobalUsers_CodeSubsetCheck, "Ann") },
        };
        Assert.Equal(expected == null ? null : messages[expected], GlobalUser.checkCodeWithMaster(code, id, users, "99"));
    }

    [Fact]
    public void CardAndBluetoothCredentialValidation()
    {
        var users = new List<GlobalUser> { new GlobalUser { ID = 7, RawCardData = "A1B2C3", BluetoothCredential = "BT7" } };
        Assert.Equal(string.Format(Strings.DuplicateCard, 7), GlobalUser.checkCardMatch("A1B2", users));
        Assert.Null(GlobalUser.checkCardMatch("B2", users));
        Assert.Equal("Duplicate", GlobalUser.checkBlutoothCredentialMatch("BT7", users, 8));
        Assert.Null(GlobalUser.checkBlutoothCredentialMatch("BT7", users, 7));
        Assert.False(GlobalUser.haveCodeOrCard("", null));
        Assert.True(GlobalUser.haveCodeOrCard(null, "H10301"));
    }

    // a lock's user slots, their status byte, and what a lock read changes.
    [Theory]
    [InlineData(1, "N", false, false)]
    [InlineData(2, "P", true, false)]
    [InlineData(3, "P", true, false)]
    [InlineData(5, "S", false, true)]
    [InlineData(7, "B", true, true)]
    public void LockUserStatusByte(int statusByte, string display, bool primary, bool secondary)
    {
        var user = new LockUser { StatusByte = statusByte };
        Assert.Equal(display, user.statusByteDisplay);
        Assert.Equal(primary, user.primarySide);
        Assert.Equal(secondary, user.secondarySide);
    }

    [Fact]
    public void LockReadMarksOnlyChangedUsers()
    {
        var model = MinorModelList.minorModelList["PDL6300"];
        Assert.True(model.doubleSided);
        var same = new UserInLock(3);
        same.code.oldValue = same.code.newValue = "1234";
        same.enabled.oldValue = same.enabled.newValue = true;
        same.primarySide.oldValue = true;
        same.primarySide.newValue = true;
        Assert.False(same.checkModified(model.doubleSided));
        var sideChanged = new UserInLock(4);
        sideChanged.secondarySide.newValue = true;
        Assert.False(sideChanged.checkModified(false));
        Assert.True(sideChanged.checkModified(true));
        Assert.Equal(UserState.modified, sideChanged.userState);
        Assert.Equal(Enumerable.Range(1, 5000), model.getUserList());
    }

    // which schedule events an ID is offered, the schedule rules, and the day numbers.
    [Fact]
    public void ScheduleEventsFollowTheIdAndTheLockModel()
    {
        AccountSelector.selectedItem = new LockProfile { Model = "PDL6300" };
        var lockWide = new Schedule { ID = 0 }.eventList.Select(e => e.value).ToList();
        Assert.Contains((int)NetworkLockEvents.RadioOn, lockWide);
        Assert.DoesNotContain((int)NetworkLockEvents.BLEEnable, lockWide);
        Assert.DoesNotContain((int)NetworkLockEvents.ToggleAutoLockFlagState, lockWide);
        Assert.Equal(new[] { 0, 3, 4 }, new Schedule { ID = 1 }.eventList.Select(e => e.value));
        Assert.Equal(new[] { 0, 5, 6 }, new Schedule { ID = 5 }.eventList.Select(e => e.value));
        AccountSelector.selectedItem = null;
        Assert.DoesNotContain((int)NetworkLockEvents.RadioOn, new Schedule { ID = 0 }.eventList.Select(e => e.value));
    }

    [Fact]
    public void LockScheduleCodesAndDays()
    {
        Assert.Equal((int)NetworkLockEvents.EnableGroup, EventList.eventList["02", true].value);
        Assert.Equal((int)NetworkLockEvents.DisableUser, EventList.eventList["01", false].value);
        Assert.Equal((int)NetworkLockEvents.DeadBoltLockDownDisable, EventList.eventList["10", false].value);
        Assert.Null(EventList.eventList["7F", false]);
        Assert.Equal("Sunday", Days.getDayString(1));
        Assert.Equal("All", Days.getDayString(Days.getDayNo("All")));
        Assert.Equal(7, Days.getDayNo("Saturday"));
    }

    // lock status decoding (Gateway holds a WPF Visibility field, so it is not built under Mono).
    [Theory]
    [InlineData(0x00, "Locked", "Good")]
    [InlineData(0x03, "InPassage", "Good")]
    [InlineData(0x2D, "CommunicationError", "Unknown")]
    [InlineData(0x04, "Locked", "Low")]
    [InlineData(0x41, "EmergencyLockDown", "Good")]
    [InlineData(0x40, "DoorAjar", "Good")]
    public void NetworkLockStatusByte(byte status, string lockKey, string batteryKey)
    {
        var networkLock = new NetworkLock();
        networkLock.setStatus(status);
        Assert.Equal(Strings.ResourceManager.GetString(lockKey), networkLock.lockStatusDisplay);
        Assert.Equal(Strings.ResourceManager.GetString(batteryKey), networkLock.batteryStatus);
    }

    [Fact]
    public void GatewayWirelessRecordDecoding()
    {
        var helper = ProtocolHelper.protocolHelper;
        Assert.Equal(11, helper.getChannel(0xB1));
        Assert.Equal(1, helper.getNetType(0xB1));
        byte security = Convert.ToByte("011" + "001" + "10", 2);
        Assert.Equal(EncryptionMethods.TKIP, helper.getEncryptionMethod(security));
        Assert.Equal(AuthenticationTypes.typeShared, helper.getAuthenticationType(security));
        Assert.Equal(2, helper.getSecurityType(security));
        Assert.Equal("255.255.254.0", helper.getSubnetMask(helper.makeSubNet("255.255.254.0")));
        var record = new byte[80];
        "HOME".Select((c, i) => record[7 + i] = (byte)c).ToList();
        Assert.Equal("HOME", helper.getSSID(record));
    }

    // card-format bit fields and parity rules.
    [Fact]
    public void CardFormatFieldsAndParity()
    {
        var format = new CardFormat { FacilityFirst = 2, FacilityLast = 9, CardCodeFirst = 10, CardCodeLast = 25 };
        Assert.Equal(8, format.FacilityLength);
        Assert.Equal(16, format.CardCodeLength);
        Assert.Equal(0, format.IssueLength);
        format.CardType = new CardType { CardSerialNumber = true };
        format.FormatLength = 34;
        Assert.Equal(34, format.CardSerialNumberLength);
        format.UserDefined = true;
        format.IsMaskable = true;
        format.FirstParityBitType = 255;
        Assert.Equal(255, format.FirstParityBitPosition);
        Assert.Equal("FFFFFFFFFFFFFFFF", format.FirstBitMask);
        format.FirstParityBitType = 1;
        Assert.Null(format.FirstParityBitPosition);
    }

    // feature bit flags; make/break mode uses bits 0-1 of the control panel byte.
    [Fact]
    public void FeatureControlPanelModes()
    {
        var feature = new Feature { ControlPanelByte = 0xF0 };
        feature.IsFeature53Enable = true;
        Assert.Equal(0xF3, feature.ControlPanelByte);
        feature.IsFeature53Enable = false;
        Assert.False(feature.IsFeature53Enable);
        Assert.Equal(0xF0, feature.ControlPanelByte);
        feature.IsFeature52Enable = true;
        Assert.True(feature.IsFeature52Enable);
        Assert.False(feature.IsFeature51Enable);
        feature.IsBluetoothConnectivityDisabled = true;
        Assert.True(feature.IsBluetoothConnectivityDisabled);
        feature.IsBluetoothConnectivityDisabled = false;
        Assert.False(feature.IsBluetoothConnectivityDisabled);
    }

    // operator privileges hold for the selected account only.
    [Fact]
    public void OperatorPrivilegesFollowTheSelectedAccount()
    {
        var operatorUser = new User { IsAdmin = false };
        operatorUser.OperatorPrivileges.Add(new OperatorPrivilege { IsEnabled = true, CanCommunicate = true, AccountId = 5 });
        operatorUser.OperatorPrivileges.Add(new OperatorPrivilege { IsEnabled = false, CanUser = true, AccountId = 5 });
        AccountSelector.selectedItem = new Account { AccountID = 5 };
        Assert.True(operatorUser.CanCommunicate);
        Assert.False(operatorUser.CanUser);
        Assert.False(operatorUser.CanGateway);
        AccountSelector.selectedItem = new Account { AccountID = 6 };
        Assert.False(operatorUser.CanCommunicate);
        AccountSelector.selectedItem = null;
        Assert.False(operatorUser.CanCommunicate);
        Assert.True(new User { IsAdmin = true }.CanCommunicate);
    }

    [Theory]
    [InlineData("GlobalUserCategory", "GlobalUserCategories")]
    [InlineData("Gateway", "Gateways")]
    public void NewEntitiesGoToTheirPluralSet(string type, string set)
    {
        Assert.Equal(set, typeof(Database).Assembly.GetType("DaldeVex.Model.Helpers.DatabaseHelper")
            .GetMethod("entitySetName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, new object[] { type }));
    }
}
