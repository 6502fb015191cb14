/*
 * Holds the plain value objects that carry server data for sprites, together with
 * ServerSpriteConstruct, which turns a sprite group into a radius, a weight and a set of logic and
 * drivers. The constructor fixes radius and weight from the group. OnScenceSpriteInitHandler runs
 * once the sprite exists and attaches that group's logic and drivers. SelfPlayer, Player and
 * RobotPlayer share the same movement, force, gravity and hurt logic. They differ in drivers:
 * SelfPlayer uses local player drivers, while Player and RobotPlayer move through
 * SpriteServerMoveDriver.
 */
using UnityEngine;

namespace Game.Brivotra
{
    /// <summary>
    /// Wraps an optional NxData, which is null when none is given.
    /// </summary>
    public class SpriteConstructContext
    {
        private NxData m_objContext;
        public SpriteConstructContext(NxData data = null)
        {
            m_objContext = data;
        }

        public NxData objContext
        {
            get { return m_objContext; }
        }
    }

    /// <summary>
    /// Server identity of a collectable: numeric uid, string uid and model name.
    /// </summary>
    public class ServerCollectContextVo
    {
        public uint intUid;
        public string strUid;
        public string strModel;

        public ServerCollectContextVo(uint intUid, string id, string model)
        {
            this.intUid = intUid;
            strUid = id;
            strModel = model;
        }
    }

    /// <summary>
    /// Carries only a scene id.
    /// </summary>
    public  class ServerExitContextVo
    {
        public int intSceneId;

        public ServerExitContextVo(int id)
        {
            intSceneId = id;
        }
    }

    /// <summary>
    /// Monster identity plus its move speed and model.
    /// </summary>
    public class ServerMonsterContextVo
    {
        public uint intUid;
        public string strUid;
        public float fltSpeed;
        public string strModel;

        public ServerMonsterContextVo(uint intUid, string id, float speed, string model)
        {
            this.intUid = intUid;
            strUid = id;
            fltSpeed = speed;
            strModel = model;
        }
    }

    /// <summary>
    /// NPC identity plus config id and model; the constructor takes the numeric uid first and the
    /// string uid second.
    /// </summary>
    public class ServerNpcContextVo
    {
        public string strUid;
        public uint intUid;
        public int intConfigId;
        public string strModel;

        public ServerNpcContextVo(uint id, string ids, int configId, string model)
        {
            intUid = id;
            strUid = ids;
            intConfigId = configId;
            strModel = model;
        }
    }

    /// <summary>
    /// Player identity. isRole is computed once, in the constructor, by comparing the string uid
    /// with the current RoleInfoModel role uid, so later changes to that uid do not update it.
    /// </summary>
    public class ServerPlayerContextVo
    {
        public uint intRoleId;
        public short stServerId;
        public string strPlatform;
        public string strUid;
        public bool isRole;
        public float fltSpeed;

        public ServerPlayerContextVo(uint roldId, short serverId, string platform, string ids, float speed)
        {
            intRoleId = roldId;
            stServerId = serverId;
            strPlatform = platform;
            strUid = ids;
            fltSpeed = speed;
            isRole = RoleInfoModel.Instance.strRoleUid == ids;
        }
    }

    public class ServerSpriteConstruct : ScenceSpriteConstruct
    {
        /// <summary>
        /// modelRoof is always 0. Radius and weight are set only for players, monsters,
        /// collectables and robot players; other groups keep whatever the base construct sets.
        /// </summary>
        public ServerSpriteConstruct(int group, SpriteConstructSceneData sceneData) : base(sceneData)
        {
            strGroupTag = group;
            modelRoof = 0f;
            // Player and SelfPlayer get radius 2 and weight 10; robot players are wider at 4 but
            // lighter at 5; collectables get weight -1.
            if (strGroupTag == SpriteGroup.Player || strGroupTag == SpriteGroup.SelfPlayer)
            {
                radius = 2f;
                weight = 10f;
            }
            else if (strGroupTag == SpriteGroup.Monster)
            {
                radius = 0.5f;
                weight = 5f;
            }
            else if (strGroupTag == SpriteGroup.Collect)
            {
                radius = 0.5f;
                weight = -1f;
            }
            else if (strGroupTag == SpriteGroup.RobotPlayer)
            {
                radius = 4f;
                weight = 5f;
            }
        }

        /// <summary>
        /// Attaches logic, then drivers, by group; a group without a case gets nothing.
        /// </summary>
        protected override void OnScenceSpriteInitHandler(NxSpriteObj objSprite)
        {
            switch (strGroupTag)
            {
                case SpriteGroup.SelfPlayer:
                    {
                        objSprite.AddObjLogic(new PlayerAppearLogic());
                        objSprite.AddObjLogic(new RoleViewBasicLogic());
                        objSprite.AddObjLogic(new SpriteMoveLogic());
                        objSprite.AddObjLogic(new SpriteForceLogic());
                        objSprite.AddObjLogic(new SpriteInertiaLogic());
                        // The gravity region is a square twice the sprite's radius on each side;
                        // for example, fltRadius 0.5 gives a 1 by 1 square.
                        objSprite.AddObjLogic(new SpriteGravtiyLogic(false, new RectRegion(objSprite.fltRadius * 2, objSprite.fltRadius * 2)));
                        objSprite.AddObjLogic(new SpriteInvolveLogic());
                        objSprite.AddObjLogic(new SpriteHurtLogic());
                        objSprite.AddObjLogic(new SpriteSkillArmLogic());
                        objSprite.AddObjLogic(new PlayerTargetLogic());
                        objSprite.AddObjLogic(new PlayerRobotLogic());
                        // Hangup and quality logic take a second argument of 0.5, unlike the other
                        // logic here.
                        objSprite.AddObjLogic(new PlayerHangupLogic(), 0.5f);
                        objSprite.AddObjLogic(new PlayerQualityLogic(), 0.5f);
                        // Only the local player gets the SpritePlayer move, skill arm, appear and
                        // robot drivers.
                        objSprite.AddDriver(new SpritePlayerTargetDriver());
                        objSprite.AddDriver(new SpritePlayerSkillArmDriver());
                        objSprite.AddDriver(new SpritePlayerMoveDriver());
                        objSprite.AddDriver(new SpritePlayerAppearDriver());
                        objSprite.AddDriver(new SpritePlayerRobotDriver());
                        break;
                    }
                case SpriteGroup.Player:
                    {
                        objSprite.AddObjLogic(new PlayerAppearLogic());
                        objSprite.AddObjLogic(new RoleViewBasicLogic());
                        objSprite.AddObjLogic(new SpriteMoveLogic());
                        objSprite.AddObjLogic(new SpriteForceLogic());
                        objSprite.AddObjLogic(new SpriteInertiaLogic());
                        objSprite.AddObjLogic(new SpriteGravtiyLogic(false, new RectRegion(objSprite.fltRadius * 2, objSprite.fltRadius * 2)));
                        objSprite.AddObjLogic(new SpriteInvolveLogic());
                        objSprite.AddObjLogic(new SpriteHurtLogic());
                        // Other players are moved and shown by server drivers, add a bounds driver
                        // and get no target or skill logic.
                        objSprite.AddDriver(new SpriteServerMoveDriver());
                        objSprite.AddDriver(new SpriteServerAppearDriver());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                case SpriteGroup.RobotPlayer:
                    {
                        objSprite.AddObjLogic(new PlayerAppearLogic());
                        objSprite.AddObjLogic(new RoleViewBasicLogic());
                        objSprite.AddObjLogic(new SpriteMoveLogic());
                        objSprite.AddObjLogic(new SpriteForceLogic());
                        objSprite.AddObjLogic(new SpriteInertiaLogic());
                        objSprite.AddObjLogic(new SpriteGravtiyLogic(false, new RectRegion(objSprite.fltRadius * 2, objSprite.fltRadius * 2)));
                        objSprite.AddObjLogic(new SpriteInvolveLogic());
                        objSprite.AddObjLogic(new SpriteHurtLogic());
                        // Robot players reuse the player target logic and driver but have their
                        // own skill arm driver.
                        objSprite.AddObjLogic(new PlayerTargetLogic());
                        objSprite.AddObjLogic(new SpriteSkillArmLogic());
                        objSprite.AddObjLogic(new PlayerRobotLogic());
                        objSprite.AddDriver(new SpriteRobotSkillArmDriver());
                        objSprite.AddDriver(new SpritePlayerTargetDriver());
                        objSprite.AddDriver(new SpriteServerMoveDriver());
                        objSprite.AddDriver(new SpriteMonsterAppearDriver());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                // Monsters use SpriteViewLogic instead of RoleViewBasicLogic and have no involve
                // logic.
                case SpriteGroup.Monster:
                    {
                        objSprite.AddObjLogic(new MonsterAppearLogic());
                        objSprite.AddObjLogic(new SpriteViewLogic());
                        objSprite.AddObjLogic(new SpriteMoveLogic());
                        objSprite.AddObjLogic(new SpriteForceLogic());
                        objSprite.AddObjLogic(new SpriteInertiaLogic());
                        objSprite.AddObjLogic(new SpriteGravtiyLogic(false, new RectRegion(objSprite.fltRadius * 2, objSprite.fltRadius * 2)));
                        objSprite.AddObjLogic(new SpriteHurtLogic());
                        objSprite.AddDriver(new SpriteServerMoveDriver());
                        objSprite.AddDriver(new SpriteMonsterAppearDriver());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                case SpriteGroup.Effect:
                    {
                        objSprite.AddObjLogic(new SpriteViewLogic());
                        objSprite.AddDriver(new SpriteMonsterAppearDriver());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                case SpriteGroup.Collect:
                    {
                        objSprite.AddObjLogic(new SpriteViewLogic());
                        objSprite.AddObjLogic(new NpcAppearLogic());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                // Exits get view logic only and no driver.
                case SpriteGroup.Exit:
                    {
                        objSprite.AddObjLogic(new SpriteViewLogic());
                        break;
                    }
                case SpriteGroup.Status:
                    {
                        objSprite.AddObjLogic(new RoleViewBasicLogic());
                        objSprite.AddObjLogic(new StatusAppearLogic());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                case SpriteGroup.MapEffect:
                    {
                        objSprite.AddObjLogic(new SpriteViewLogic());
                        objSprite.AddDriver(new SpriteBoundsDriver());
                        break;
                    }
                // Pets have no driver. SpriteMoveLogic takes 5 and the AI guard logic is added
                // with 0.1.
                case SpriteGroup.Pet:
                    {
                        objSprite.AddObjLogic(new DecoViewBasicLogic());
                        objSprite.AddObjLogic(new SpriteMoveLogic(5));
                        objSprite.AddObjLogic(new SpriteAIGuardLogic(),0.1f);
                        objSprite.AddObjLogic(new PetAppearLogic());
                        break;
                    }
            }
        }
    }
}
