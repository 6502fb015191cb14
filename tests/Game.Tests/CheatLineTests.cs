/*
 * One test builds a cheat row of five buttons, each with a Label child. It checks that
 * CheatLineCell finds them by path, labels them from a list of presets, shows "None" on a slot
 * that gets no preset, and passes the clicked button's preset to onClick.
 */
using System.Collections.Generic;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class CheatLineTests
    {
        [Fact]
        public void CheatRowFindsItsButtonsByPathAndSendsTheClickedPreset()
        {
            if (World.Isolated(GetType())) return;
            GameObject row = new GameObject("Line");
            for (int i = 0; i < 5; i++)
            {
                GameObject button = new GameObject("Button" + i);
                button.transform.parent = row.transform;
                button.AddComponent<UIButton>();
                // The label is created at the root and then reparented, so it ends up at the path
                // ButtonN/Label that the lookups below use.
                new GameObject("Label").AddComponent<UILabel>().transform.parent = button.transform;
            }
            CheatConfigVo clicked = null;
            CheatLineCell cell = new CheatLineCell();
            cell.onClick = (CheatConfigVo vo) => clicked = vo;
            cell.Load(row);
            CheatConfigVo level = new CheatConfigVo { strTitle = "Level" };
            // Two presets fill Button0 and Button1, so Button2 is left without one.
            cell.SetData(new List<CheatConfigVo> { new CheatConfigVo { strTitle = "Dungeon" }, level });

            Assert.Equal("Level", row.transform.Find("Button1/Label").GetComponent<UILabel>().text);
            Assert.Equal("None", row.transform.Find("Button2/Label").GetComponent<UILabel>().text);
            // Executing Button1's onClick delegates stands in for a tap on that button.
            EventDelegate.Execute(row.transform.Find("Button1").GetComponent<UIButton>().onClick);
            Assert.Same(level, clicked);
            Object.Destroy(row);
        }
    }
}
