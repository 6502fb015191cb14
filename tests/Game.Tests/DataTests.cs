/*
 * Checks the NxData key store and the code around it: field listeners, notifications and table
 * rows, copying tagged fields in and out of an attribute object, the shared timer, turning a proto
 * into NxData, and role property recovery. Every test starts with World.Isolated, so singletons
 * such as NxTimer.Instance and RoleInfoModel.Instance are fresh in each test. The listener tests
 * record each call as a string and compare the whole sequence, so both the order and the count of
 * calls matter.
 */
using System.Collections.Generic;
using Game.Brivotra;
using PureMVC.Patterns;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class DataTests
    {
        [Fact]
        public void SetStoresTheValueAndTellsEachListenerOldAndNew()
        {
            // Outside a world this reruns this same method in a new one and returns true, so the
            // outer call stops here; inside it returns false and the body runs.
            if (World.Isolated(GetType())) return;
            NxData data = new NxData("role");
            List<string> seen = new List<string>();
            // The listener gets the key, the old and new values, then the two extra arguments
            // given at registration; joined, "bar" and 1 read "bar1", and a missing old value
            // reads as nothing, as in "hp:>10:bar1".
            data.AddEvent("hp", (key, from, to, context, args) => seen.Add(key + ":" + from + ">" + to + ":" + context + args), "bar", 1);
            data.Set("hp", 10);
            data.Set("hp", 7);
            data.SetLong("hp", new LuaInterface.LuaInteger64(5));

            Assert.Equal(5L, data.GetLong("hp").i64);
            // Once the stored value is a LuaInteger64, the int read is expected to give its
            // default, 0, not 5.
            Assert.Equal(0, data.Get<int>("hp", 0));
            Assert.Equal(new[] { "hp:>10:bar1", "hp:10>7:bar1", "hp:7>5:bar1" }, seen);
            data.Set("hp", null);
            Assert.True(data.IsEmpty("hp"));
            Assert.Equal("hp:5>:bar1", seen[3]);
        }

        // The first listener adds one on the first call and removes the second on the next; the others
        // already there are each called once: for fields, notifications and table rows alike.
        [Fact]
        public void AListenerAddingOrRemovingOthersLeavesEachRegisteredOneCalledOnce()
        {
            if (World.Isolated(GetType())) return;
            NxData data = new NxData("role");
            List<string> seen = new List<string>();
            NxData.NxDataOnData later = (key, from, to, context, args) => seen.Add("later" + to);
            data.AddEvent("hp", (key, from, to, context, args) =>
            {
                seen.Add("first" + to);
                if ((int)to == 1) data.AddEvent("hp", (k, f, t, c, a) => { });
                else data.RemoveEvent("hp", later);
            });
            data.AddEvent("hp", later);
            data.Set("hp", 1);
            data.Set("hp", 2);
            // Set 1 runs the first listener, which adds a no-op one, then later; on Set 2 the
            // first listener removes later before its turn, so later is not called again.
            Assert.Equal(new[] { "first1", "later1", "first2" }, seen);

            seen.Clear();
            int hits = 0;
            // hits is captured by reference, so later sees the count the first listener has just
            // raised and records "later1".
            NxEvent.NxOnEvent next = (ev, context, args) => seen.Add("later" + hits);
            data.AddNotify("hit", (ev, context, args) =>
            {
                seen.Add("first" + ++hits);
                if (hits == 1) data.AddNotify("hit", (e, c, a) => { });
                else data.RemoveNotify("hit", next);
            });
            data.AddNotify("hit", next);
            data.ToNotify("hit");
            data.ToNotify("hit");
            Assert.Equal(new[] { "first1", "later1", "first2" }, seen);

            seen.Clear();
            NxTableData bag = data.table["bag"];
            NxTableData.NxTableDataOnChange slot = (index, row, context, args) => seen.Add("slot" + index);
            bag.AddAddEvent((index, row, context, args) =>
            {
                seen.Add("count" + index);
                // The row listener's index is 1 and then 2 for the two Adds, which picks the add
                // on the first call and the removal on the second, as with fields above.
                if ((int)index == 1) bag.AddAddEvent((i, r, c, a) => { });
                else bag.RemoveAddEvent(slot);
            });
            bag.AddAddEvent(slot);
            bag.Add(1);
            bag.Add(2);
            Assert.Equal(new[] { "count1", "slot1", "count2" }, seen);
        }

        [Fact]
        public void CommitCopiesTaggedFieldsAndUpdateReadsThemBack()
        {
            if (World.Isolated(GetType())) return;
            NxAttribute source = new NxAttribute { strTest = "kept" };
            source.node.intQuality = 3;
            source.list.Add(new TestNode { intCustom = 4 });
            source.table["a"] = new TestNode { intQuality = 5 };
            NxData data = new NxData();
            List<int> cleared = new List<int>();
            // Each Commit is expected to clear list1 once, which this listener sees as
            // NxListData.ClearEvent in place of a row index.
            data.list["list1"].AddDelEvent((index, row, context, args) => cleared.Add(index));

            data.Commit(source);
            // A second commit must replace the list rather than append to it: the copy still holds
            // a single row.
            data.Commit(source);
            NxAttribute copy = new NxAttribute();
            data.Update(ref copy);

            Assert.Equal(new[] { NxListData.ClearEvent, NxListData.ClearEvent }, cleared);
            Assert.Equal("kept", copy.strTest);
            Assert.Equal(3, copy.node.intQuality);
            Assert.Equal(4, Assert.Single(copy.list).intCustom);
            Assert.Equal(5, copy.table["a"].intQuality);
        }
    
        // A callback that adds its own key again (as a script restarting its timer does) waits one delay, not two.
        [Fact]
        public void ATimerRestartedFromItsOwnCallbackFiresAgainAfterOneDelay()
        {
            if (World.Isolated(GetType())) return;
            int fired = 0;
            // Declared as null first so the lambda can refer to itself when it adds the same key
            // again.
            NxTimer.OnTimmer again = null;
            again = (time, tick, count, data) => { if (++fired == 1) NxTimer.Instance.AddTimer("again", 1f, again, 1, null, false); };
            NxTimer.Instance.AddTimer("again", 1f, again, 1, null, false);
            // Two updates of one second each; fired reaching 2 means that the timer re-added
            // during the first update fires in the second.
            NxTimer.Instance.Update(0f, 1f);
            NxTimer.Instance.Update(1f, 1f);
            Assert.Equal(2, fired);
        }

        class VoiceList : BasicNxDataProto
        {
            public int[] ids = { 4, 7 };
            public string[] names = { "a" };
            public Pt100[] closes = { new Pt100 { strMsg = "bye" }, null };
        }

        // Numbers and strings keep their values, records become rows, and a missing record an empty row.
        [Fact]
        public void AProtoBecomesNxDataWithItsArraysOfValuesAndOfRecords()
        {
            if (World.Isolated(GetType())) return;
            NxData data = new VoiceList().ToNxData(new NxData());
            Assert.Equal(new[] { 4, 7 }, data.Get<int[]>("ids", null));
            Assert.Equal(new[] { "a" }, data.Get<string[]>("names", null));
            // An array of records comes back as an NxListData with one row per position, each read
            // by field name like NxData.
            NxListData closes = data.Get<NxListData>("closes", null);
            Assert.Equal("bye", closes[0].Get<string>("strMsg", null));
            Assert.True(closes[1].IsEmpty("strMsg"));
        }

        [Fact]
        public void RoleRecoveryTicksEverySecondUntilThePropertyIsFull()
        {
            if (World.Isolated(GetType())) return;
            Facade.Instance.RegisterProxy(new RoleInfoProxy());
            NxData role = RoleInfoModel.Instance.roleBasicInfo;
            role.Set("intEnergy", 0);
            // Starts from 0 with a callback that adds one per tick; four one-second steps follow,
            // yet the assertion expects 2, so ticks stop before every step has passed.
            RoleInfoModel.Instance.AddPropertyRecover("intEnergy", 2, 10, 1, (data) => role.Set("intEnergy", role.Get<int>("intEnergy", 0) + 1));
            RoleInfoModel.Instance.OnStartPropertyRecover();
            for (int i = 0; i < 4; i++)
            {
                // Each step runs an engine frame of one second, then drives the timer with the
                // resulting Time.time and a one-second delta.
                Engine.RunFrame(1f);
                NxTimer.Instance.Update(Time.time, 1f);
            }
            RoleInfoModel.Instance.OnEndPropertyRecover();
            RoleInfoModel.Instance.RemovePropertyRecover("intEnergy");
            // A zero-delta update after recovery is ended and removed; the value must stay 2, so
            // no further tick fires.
            NxTimer.Instance.Update(Time.time, 0f);
            Assert.Equal(2, role.Get<int>("intEnergy", 0));
        }
    }
}
