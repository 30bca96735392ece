/*
 * Builds Step, StepItem, DBC and channel objects in memory, calls one Common step-model method on
 * them, and checks the lists or fields it fills. Every test makes its own objects, so no test
 * depends on another's state. CheckStep writes its findings into ListCheckErr, which the tests
 * read only after the call. The Item and Cnd helpers keep the inputs down to the few values that
 * each check looks at.
 */
using System.Collections.Generic;
using System.Linq;
using Common;
using Xunit;

public class StepModelTests
{
    /// <summary>
    /// Every item is a CCChg step with its limits given as strings; a null curr or volt sets that
    /// limit to null.
    /// </summary>
    private static StepItem Item(int id, string curr = null, string volt = null)
    {
        var item = new StepItem(StepType.type.CCChg) { StepID = id };
        item.Limit.limitCurr = curr;
        item.Limit.cutoffVolt = volt;
        return item;
    }

    /// <summary>
    /// Only the current range, voltage range and device type vary; every other constructor argument
    /// stays fixed, ending with true.
    /// </summary>
    private static StepCheckCnd Cnd(float currRange, int voltRange, DevType.type devType = default(DevType.type))
    {
        return new StepCheckCnd(new List<float>(), currRange, voltRange, false, 0, 0, null, false, devType, null, null, null, null, true);
    }

    [Fact]
    public void CheckStep_ReportsTheStepWhoseCurrentExceedsTheRange()
    {
        var step = new Step();
        step.ListStep.Add(Item(1, "5"));
        step.ListStep.Add(Item(2, "-12"));
        // With a current range of 10, step 1 at "5" passes and step 2 at "-12" is reported, so a
        // negative current is still checked against the range.
        step.CheckStep(Cnd(10, 0));
        StepErr err = Assert.Single(step.ListCheckErr);
        Assert.Equal("2", err.StepID);
        Assert.Equal(StepType.type.CCChg, err.StepType);
    }

    [Fact]
    public void CheckStep_ReportsVoltageOverRangeAndAcceptsAGoodList()
    {
        var step = new Step();
        step.ListStep.Add(Item(1, "1", "4.2"));
        // Cut-off 4.2 fits a voltage range of 5, so there is no error; after step 2 at "6" is
        // added, the second call reports that step alone.
        step.CheckStep(Cnd(10, 5));
        Assert.Empty(step.ListCheckErr);
        step.ListStep.Add(Item(2, "1", "6"));
        step.CheckStep(Cnd(10, 5));
        Assert.Equal("2", Assert.Single(step.ListCheckErr).StepID);
    }

    [Fact]
    public void CheckStep_TooManyStepsIsAWholeError()
    {
        var step = new Step();
        // One step beyond the device type's maximum gives a single error with no StepID, which
        // marks the whole list as wrong rather than any one step.
        int max = Step.MaxStepCount(default(DevType.type));
        for (int i = 1; i <= max + 1; i++) step.ListStep.Add(Item(i));
        step.CheckStep(Cnd(0, 0));
        Assert.True(string.IsNullOrEmpty(Assert.Single(step.ListCheckErr).StepID));
    }

    [Fact]
    public void MergeAtlPrt_CopiesSetLimitsIntoEveryStepAndSubStep()
    {
        var step = new Step();
        var sub = new Step();
        sub.ListStep.Add(Item(1));
        var first = Item(1);
        // The step's own values are recordWhenStop 3 and prtVoltAbs 4; the merge source sets only
        // recordWhenStop 5 in Whole and prtVoltAbs 4.3 in CVChg.
        first.Atl = new StepAtlPrtItem { Whole = new AtlPrtWhole { recordWhenStop = "3", prtVoltAbs = "4" } };
        step.ListStep.Add(first);
        step.ListStep.Add(new StepItem(StepType.type.Rest) { StepID = 2, SubStep = sub });
        var prt = new StepAtlPrt { Atl = new StepAtlPrtItem { Whole = new AtlPrtWhole { recordWhenStop = "5" }, CVChg = new AtlPrtWhole { prtVoltAbs = "4.3" } } };

        // Expected result: the value set in the source replaces 3 with 5, the unset one keeps 4,
        // the Rest step gains the CVChg 4.3, and the sub-step under it receives Whole 5 as well.
        step.MergeAtlPrt(prt, null);

        Assert.Equal("5", first.Atl.Whole.recordWhenStop);
        Assert.Equal("4", first.Atl.Whole.prtVoltAbs);
        Assert.Equal("4.3", step.ListStep[1].Atl.CVChg.prtVoltAbs);
        Assert.Equal("5", sub.ListStep[0].Atl.Whole.recordWhenStop);
    }

    [Fact]
    public void MergeWholePrt_FillsOnlyUnsetStepProtection()
    {
        var step = new Step { WholePrt = new StepPrtItem { prtVoltH = "4.5", prtCurrH = "10" } };
        var item = Item(1);
        item.Prt.prtVoltH = "4.2";
        step.ListStep.Add(item);
        // The whole-test values only fill gaps: the step's prtVoltH 4.2 stays over 4.5, and its
        // unset prtCurrH takes 10.
        step.MergeWholePrt(null, false);
        Assert.Equal("4.2", item.Prt.prtVoltH);
        Assert.Equal("10", item.Prt.prtCurrH);
    }

    [Fact]
    public void BusIndexCounts_SplitCanAndRs485AndSkipAuxDbc()
    {
        var step = new Step();
        step.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 1 });
        step.ListDbc.Add(new DBC { sendType = DBC.Type.CANBin, CanID = 1 });
        step.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 2 });
        step.ListDbc.Add(new DBC { sendType = DBC.Type.RS485, CanID = 3 });
        step.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 7, IsAuxChl = true });
        // The CAN and CANBin entries carry only IDs 1 and 2, so the CAN count is 2; the aux entry
        // with ID 7 is left out, and the single RS485 entry counts 1.
        var dic = step.GetStepBusIndex();
        Assert.Equal(2, step.GetCanBusIndexCount(dic));
        Assert.Equal(1, step.GetRs485BusIndexCount(dic));
        Assert.True(step.HasAuxChlDBC());
    }

    [Fact]
    public void DbcReadCount_LeavesOutWriteSignals()
    {
        var msg = new DBCMessage();
        msg.vSignals.Add(new DBCSignal { ReadWrite = DBC.ReadWrite.readOnly });
        msg.vSignals.Add(new DBCSignal { ReadWrite = DBC.ReadWrite.WRITE });
        msg.vSignals.Add(new DBCSignal { ReadWrite = DBC.ReadWrite.all });
        var dbc = new DBC();
        dbc.messages.Add(msg);
        // The readOnly and all signals count and the WRITE signal does not, giving 2.
        Assert.Equal(2, dbc.GetReadCount());
    }
    [Fact]
    public void SetStep9Xml_KeepsTheStepAsXmlAndTheClientVersion()
    {
        var info = new StepStartXmlInfo();
        info.SetStep9Xml(new Step9 { TestName = "T-42" }, "BTSClient 1.0");
        Assert.Equal("BTSClient 1.0", info.Version);
        var doc = new System.Xml.XmlDocument();
        // The stored text must parse as XML whose root is Step9 and must keep the test name.
        doc.LoadXml(info.StepXmlInfo);
        Assert.Equal("Step9", doc.DocumentElement.Name);
        Assert.Contains("T-42", info.StepXmlInfo);
    }
    [Fact]
    public void AuxDataList_UsesTheViewsHideKeys()
    {
        var chl = new Channel();
        chl.ListAuxChl.Add(new AuxChl { ChlType = ChlType.type.V, AuxID = 1 });
        chl.ListAuxChl.Add(new AuxChl { ChlType = ChlType.type.FixTemp, AuxID = 2 });
        chl.ListAuxChl.Add(new AuxChl { ChlType = ChlType.type.FixTemp, AuxID = 3 });
        // Labels are numbered per channel type in list order, not by AuxID: AuxIDs 2 and 3 become
        // FT1 and FT2.
        Assert.Equal(new[] { "V1", "FT1", "FT2" }, chl.GetAuxDataList(null, false));
    }
    [Fact]
    public void ResetStep_RefusesAChangedDbcBus()
    {
        var running = new Step();
        running.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 1 });
        var same = new Step();
        same.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 1 });
        var moved = new Step();
        moved.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 2 });
        string err = null;
        // The same CAN ID is accepted; moving the DBC from ID 1 to ID 2 is refused, and the ref
        // message names the DBC.
        Assert.False(same.HasResetStepNonsupportParamChangeErr(running, ref err));
        Assert.True(moved.HasResetStepNonsupportParamChangeErr(running, ref err));
        Assert.Contains("DBC", err);
    }

    [Fact]
    public void SetCCCVRange_PicksTheSmallestRangeThatHoldsTheCurrent()
    {
        var step = new Step();
        var item = new StepItem(StepType.type.CCCVChg);
        item.Limit.limitCurr = "3";
        step.ListStep.Add(item);
        // Current 3 against the ranges 50, 1 and 5: range 1 is too small, and 5 is the smaller of
        // the two that hold it, so the list's order does not matter.
        step.SetCCCVRange(new SystemSet { IsCCCVRange = true }, new List<float> { 50, 1, 5 });
        Assert.Equal("5", item.Prt.CurrRange);
    }
    [Fact]
    public void SetBusIndexMap_MovesStepBusesOntoTheChannelsMap()
    {
        var step = new Step();
        step.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 1 });
        step.ListDbc.Add(new DBC { sendType = DBC.Type.CAN, CanID = 2 });
        var map = new BusIndexMap { ListCanBusIndex = new List<byte> { 5 } };
        var dic = step.GetStepBusIndex();
        string msg = null;
        // The step uses two CAN buses, so a map with the single index 5 is refused; once 7 is
        // added it fits.
        Assert.False(step.SetBusIndexMapEnable(map, dic, ref msg));
        map.ListCanBusIndex.Add(7);
        Assert.True(step.SetBusIndexMapEnable(map, dic, ref msg));
        // The step's buses 1 and 2 map in order onto 5 and 7, and the second DBC takes 4, the
        // second entry of the last list.
        step.SetBusIndexMap(dic, map.ListCanBusIndex, map.ListRs485BusIndex, new List<byte> { 3, 4 });
        Assert.Equal(new uint[] { 5, 7 }, step.ListDbc.Select(d => d.CanID));
        Assert.Equal(4, step.ListDbc[1].MsgChl);
    }
    [Fact]
    public void CustomVarValue_IsTheFloatAtItsPosition()
    {
        var data = new List<byte> { 0, 0 };
        data.AddRange(System.BitConverter.GetBytes(3.5f));
        var aux = new List<VirtualAuxChl> { new VirtualAuxChl { AuxID = 4, ListData = data } };
        // DataPos counts bits: 16 / 8 = 2 skips the two leading zero bytes and reads the float 3.5
        // stored after them; an AuxID with no matching channel gives an empty string.
        Assert.Equal(3.5f.ToString(), new CustomVar { AuxID = 4, DataPos = 16 }.GetValue(aux));
        Assert.Equal(string.Empty, new CustomVar { AuxID = 5 }.GetValue(aux));
    }
}
