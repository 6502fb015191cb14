/*
 * Checks that two delayed hurt requests on the main role leave only the later number in the hall's
 * hurt view, and only once the delay has passed.
 */
using System.Linq;
using Game.Brivotra;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    public class HurtTests
    {
        [Fact]
        public void AShowHurtRequestShowsTheNewestNumberPerDelayInTheHallsHurtViewWhenItsDelayRunsOut()
        {
            // When World.Isolated returns true, the rest of the body is skipped for this call.
            if (World.Isolated(GetType())) return;
            SceneTests.Hall(10, new MapConfigVo());
            SceneTests.Sprite(SpriteGroup.SelfPlayer, "me", 2f, 2f, CampGroup.Justice);
            SceneTests.Sprite(SpriteGroup.Monster, "mon", 4f, 2f, CampGroup.Evil);
            NxWidget view = NxLayout.Instance.GetWidget(NxUIWidgetNameDef.SpriteShowHurtView);
            NetTests.RunUntil(() => view.isOpen);
            // Collects the text of every non-empty UILabel under the view; the true argument takes
            // in inactive children too.
            System.Func<string[]> shown = () => view.go.GetComponentsInChildren<UILabel>(true).Select(l => l.text).Where(t => !string.IsNullOrEmpty(t)).ToArray();

            SceneTests.Lua(@"local mon = CS.GetSpriteObj('mon')
                mon:RequestLogic(41, CS.GetPlayer(), -250, 0, 0.15)
                mon:RequestLogic(41, CS.GetPlayer(), -300, 0, 0.15)");
            // Both requests carry a 0.15 delay, so after 0.1 s nothing shows; after 0.2 s only 300
            // appears, without its sign, and the earlier 250 never shows.
            Engine.RunFrame(0.1f);
            Assert.Empty(shown());
            Engine.RunFrame(0.1f);
            Assert.Equal(new[] { "300" }, shown());
        }
    }
}
