using System.Linq;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class HurtTests
    {
        [Fact]
        public void HurtLogicShowsTheNewestNumberPerDelayWhenItsDelayRunsOut()
        {
            if (World.Isolated(GetType())) return;
            GameObject camera = World.MainCamera();
            GameObject uiCamera = new GameObject("UI Camera");
            uiCamera.AddComponent<Camera>();
            uiCamera.AddComponent<UICamera>();
            GameObject prefab = new GameObject("UISceneHurt");
            foreach (string name in new[] { "Yellow", "Orange", "Green", "Red" })
                NGUITools.AddChild(prefab).AddComponent<UILabel>().name = name;
            NGUITools.AddChild(prefab).AddComponent<UISprite>().name = "State";
            UIModelManager.Instance.DestroyUIGameObject("UINoDepend/UISceneHurt", prefab, true, false);
            SpriteShowHurtView view = new SpriteShowHurtView();
            view.Load(null);
            view.Open();

            NxMapObj map = MovementTests.FlatMap(10);
            NxSpriteObj attacker = CombatTests.Put(map, SpriteGroup.SelfPlayer, CampGroup.Justice, 2f, 2f);
            NxSpriteObj monster = new NxSpriteObj(NxObjIDGenerator.nextId);
            monster.Create(new SpriteObjectVO(SpriteGroup.Monster, CampGroup.Evil, new NxData("hurt")));
            monster.AddObjLogic(new SpriteHurtLogic());
            map.AddSpiritObj(monster, new Vector2(4f, 2f), new Vector2(1f, 0f));
            SpriteHurtLogic hurt = monster.logic<SpriteHurtLogic>(LogicGroup.Hurt);
            hurt.AddHurt(attacker, -250, HeadNumberType.NormalHurt, 0.15f);
            hurt.AddHurt(attacker, -300, HeadNumberType.NormalHurt, 0.15f);

            monster.Process(0f, 0.1f);
            Assert.DoesNotContain(prefab.GetComponentsInChildren<UILabel>(true), l => l.text == "300");
            monster.Process(0.1f, 0.1f);
            string[] shown = prefab.GetComponentsInChildren<UILabel>(true).Select(l => l.text).Where(t => !string.IsNullOrEmpty(t)).ToArray();
            Assert.Equal(new[] { "300" }, shown);

            view.Destroy();
            foreach (GameObject go in new[] { camera, uiCamera, prefab }) Object.Destroy(go);
        }
    }
}
