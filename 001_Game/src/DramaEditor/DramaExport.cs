/*
 * Holds the data of one drama segment execution step on a scene GameObject and turns it into an
 * XML element. DramaSegExecution keeps one field group for each kind of step, and MakeXML reads
 * only the group that matches type, so fields of other groups stay on the object but never reach
 * the output. Dialog and animation steps carry arrays of the serializable DramaDialog and
 * DramaAnimation entries, and each entry is written as its own child element. Instances are
 * created under a parent through CreateDramaSegExecution, which takes its number from
 * GameDramaManager, and DramaSegment collects their XML when it exports.
 */
#region Namespaces
using System.Xml;
using UnityEngine;
#endregion

namespace DramaEditor
{
    public class DramaSegExecution : SceneEditor.GameExportElement
    {
        /// <summary>
        /// Chooses the branch in MakeXML. A value that no branch matches yields an execution
        /// element carrying only the type attribute.
        /// </summary>
        public SegExeType type;
        
        //对话
        public DramaDialog[] dramaDialogArray;
        
        //动画
        public DramaAnimation[] dramaAnimationArray;
        
        //相机移动
        public float goSpeed;
        public float backSpeed;
        public Vector3 destPos;
        public Vector3 destForward;
        
        //地图特效
        public string mapActionName;
        public float delay;
        public float duration;
        public float range;
        public int direction;
        /// <summary>
        /// Defaults to 1 and is written unchanged as the times child of a map_action export.
        /// </summary>
        public int times = 1;
        
        //骨骼相机
        public int skeCamMonsterUid;
        public string boneName;
        public float moveSpeed;
        public string skeletonActionName;
        
        //镜头移动
        public Vector3 cameraDestPos;
        public float cameraMoveSpeed;
        public float cameraAngularSpeed;
        
        //碎碎念
        public SegExeSpriteType gossipSpriteGroup;
        public int gossipMonsterUid;
        public string gossipContent;
        
        //弹出框
        public string tipsContent;
        public string tipsName;
        public string tipsIcon;
        
        //镜头淡入淡出
        public IsFadeType cameraIsFade;
        public float cameraFadeTime;
        
        //精灵淡入淡出
        public IsFadeType spriteIsFade;
        public float spriteFadeTime;
        
        //跟拍
        public SegExeSpriteType followSpriteGroup;
        public int followSpriteMonsterUid;
        public Vector3 followSpriteCameraPos;
        public float followSpriteSpeed;
        
        //镜头震动
        public float cameraShakeTime;
        public float cameraShakeAmplitude;
        public SegExeShakeDirect cameraShakeDirection;
        public int cameraShakeTimes;
        
        //慢动作
        public float slowMotionSpeed;
        
        /// <summary>
        /// Adds a new GameObject named Execution_N under parent, with a DramaSegExecution whose id
        /// is N. A GameDrama must exist in the scene, because the number comes from
        /// GameDramaManager.CreateUid.
        /// </summary>
        public static void CreateDramaSegExecution(GameObject parent)
        {
            // The count is taken before AddComponent below, so the new component is not yet
            // counted: with 2 executions already under the GameDrama, uid is 3.
            int uid = GameDramaManager.GetInstance().CreateUid<DramaSegExecution>();
            GameObject obj = new GameObject("Execution_" + uid.ToString());
            obj.transform.parent = parent.transform;
            DramaSegExecution seg = obj.AddComponent<DramaSegExecution>();
            seg.id = uid;
        }
        
        /// <summary>
        /// Orders animation entries by ascending time through DramaAnimation.CompareTo. MakeXML
        /// writes animations in array order, so this has to run before export when time order is
        /// wanted. A null or empty array is left untouched.
        /// </summary>
        public void Sort()
        {
            if(dramaAnimationArray != null && dramaAnimationArray.Length > 0)
            {
                //按时间升序
                System.Array.Sort(dramaAnimationArray);
            }
        }
        
        public override XmlElement MakeXML(XmlDocument xmlDoc)
        {
            XmlElement execEle = xmlDoc.CreateElement("execution");
            // The attribute holds the enum name, for example camera_move, and the branches below
            // add the children for that kind.
            execEle.SetAttribute("type", type.ToString());
                
            // Only the animation and dialog branches loop over entries. Every other branch writes
            // single values directly under execEle.
            if(type == SegExeType.animation)
            {
                if(dramaAnimationArray != null)
                {
                    foreach(DramaAnimation anim in dramaAnimationArray)
                    {
                        // Each entry becomes its own child named after the type, here animation,
                        // so several entries under one execution end up as siblings.
                        XmlElement animEle = xmlDoc.CreateElement(type.ToString());
                        
                        XmlElement spriteGroupEle = xmlDoc.CreateElement("sprite_group");
                        spriteGroupEle.InnerText = anim.sprite_group.ToString();
                        animEle.AppendChild(spriteGroupEle);
                        
                        // monster_uid is written only for the Monster sprite group. Other groups
                        // leave it out.
                        if(anim.sprite_group == SegExeSpriteType.Monster)
                        {
                            XmlElement monsterUidEle = xmlDoc.CreateElement("monster_uid");
                            monsterUidEle.InnerText = anim.monsterUid.ToString();
                            animEle.AppendChild(monsterUidEle);
                        }
                            
                        XmlElement timeEle = xmlDoc.CreateElement("time");
                        timeEle.InnerText = anim.time.ToString();
                        animEle.AppendChild(timeEle);
                        
                        XmlElement skillIdEle = xmlDoc.CreateElement("skill_id");
                        skillIdEle.InnerText = anim.skillId.ToString();
                        animEle.AppendChild(skillIdEle);
                        
                        execEle.AppendChild(animEle);
                    }
                }
            }
            else if(type == SegExeType.dialog)
            {
                if(dramaDialogArray != null)
                {
                    foreach(DramaDialog dlg in dramaDialogArray)
                    {
                        // Each dialog becomes a sibling dialog child holding content, speaker as
                        // its enum name, name and icon, in that order.
                        XmlElement dialogEle = xmlDoc.CreateElement(type.ToString());

                        XmlElement contentEle = xmlDoc.CreateElement("content");
                        contentEle.InnerText = dlg.content;
                        dialogEle.AppendChild(contentEle);

                        XmlElement speakerEle = xmlDoc.CreateElement("speaker");
                        speakerEle.InnerText = dlg.speaker.ToString();
                        dialogEle.AppendChild(speakerEle);

                        XmlElement nameEle = xmlDoc.CreateElement("name");
                        nameEle.InnerText = dlg.name;
                        dialogEle.AppendChild(nameEle);

                        XmlElement iconEle = xmlDoc.CreateElement("icon");
                        iconEle.InnerText = dlg.icon;
                        dialogEle.AppendChild(iconEle);

                        execEle.AppendChild(dialogEle);
                    }
                }
            }
            else if(type == SegExeType.camera_move)
            {
                // Camera move writes go_speed, back_speed, dest_pos and dest_forward directly
                // under the execution element, with no per-entry wrapper.
                XmlElement goSpeedEle = xmlDoc.CreateElement("go_speed");
                goSpeedEle.InnerText = goSpeed.ToString();
                execEle.AppendChild(goSpeedEle);
                
                XmlElement backSpeedEle = xmlDoc.CreateElement("back_speed");
                backSpeedEle.InnerText = backSpeed.ToString();
                execEle.AppendChild(backSpeedEle);
                
                XmlElement destPosEle = xmlDoc.CreateElement("dest_pos");
                // Written as comma-separated x,y,z text, for example 1,2.5,0.
                string destPosStr = string.Format("{0},{1},{2}", destPos.x, destPos.y, destPos.z);
                destPosEle.InnerText = destPosStr;
                execEle.AppendChild(destPosEle);
                
                XmlElement destForwardEle = xmlDoc.CreateElement("dest_forward");
                // destForward holds Euler angles, and a temporary GameObject turns them into the
                // forward direction that is exported. For example, angles 0,90,0 give a forward of
                // about 1,0,0. The object is destroyed right after its forward is read.
                GameObject forwardObj = new GameObject();
                forwardObj.transform.rotation = Quaternion.Euler(destForward);
                Vector3 dforward = forwardObj.transform.forward;
                string destForwardStr = string.Format("{0},{1},{2}", dforward.x, dforward.y, dforward.z);
                GameObject.DestroyImmediate(forwardObj);
                destForwardEle.InnerText = destForwardStr;
                execEle.AppendChild(destForwardEle);
            }
            else if(type == SegExeType.map_action)
            {
                // map_action values go straight under the execution element in the order name,
                // delay, duration, range, direction, times.
                XmlElement actionNameEle = xmlDoc.CreateElement("map_action_name");
                actionNameEle.InnerText = mapActionName.ToString();
                execEle.AppendChild(actionNameEle);
                
                XmlElement delayEle = xmlDoc.CreateElement("delay");
                delayEle.InnerText = delay.ToString();
                execEle.AppendChild(delayEle);

                XmlElement durationEle = xmlDoc.CreateElement("duration");
                durationEle.InnerText = duration.ToString();
                execEle.AppendChild(durationEle);
                
                XmlElement rangeEle = xmlDoc.CreateElement("range");
                rangeEle.InnerText = range.ToString();
                execEle.AppendChild(rangeEle);
                
                XmlElement directionEle = xmlDoc.CreateElement("direction");
                directionEle.InnerText = direction.ToString();
                execEle.AppendChild(directionEle);
                
                XmlElement timesEle = xmlDoc.CreateElement("times");
                timesEle.InnerText = times.ToString();
                execEle.AppendChild(timesEle);
            }
            else if(type == SegExeType.skeleton_camera)
            {
                XmlElement monsterUidEle = xmlDoc.CreateElement("monster_uid");
                monsterUidEle.InnerText = skeCamMonsterUid.ToString();
                execEle.AppendChild(monsterUidEle);
                
                XmlElement boneNameEle = xmlDoc.CreateElement("bone_name");
                boneNameEle.InnerText = boneName.ToString();
                execEle.AppendChild(boneNameEle);
                
                XmlElement moveSpeedEle = xmlDoc.CreateElement("move_speed");
                moveSpeedEle.InnerText = moveSpeed.ToString();
                execEle.AppendChild(moveSpeedEle);
                
                XmlElement skeletonActionNameEle = xmlDoc.CreateElement("skeleton_action_name");
                skeletonActionNameEle.InnerText = skeletonActionName.ToString();
                execEle.AppendChild(skeletonActionNameEle);
            }
            else if(type == SegExeType.gossip)
            {
                XmlElement spriteGroupEle = xmlDoc.CreateElement("sprite_group");
                spriteGroupEle.InnerText = gossipSpriteGroup.ToString();
                execEle.AppendChild(spriteGroupEle);

                // Unlike the animation and follow_sprite branches, gossip writes monster_uid
                // whatever the sprite group is.
                XmlElement monsterUidEle = xmlDoc.CreateElement("monster_uid");
                monsterUidEle.InnerText = gossipMonsterUid.ToString();
                execEle.AppendChild(monsterUidEle);

                XmlElement contentEle = xmlDoc.CreateElement("content");
                contentEle.InnerText = gossipContent;
                execEle.AppendChild(contentEle);
            }
            else if(type == SegExeType.tips)
            {
                XmlElement contentEle = xmlDoc.CreateElement("content");
                contentEle.InnerText = tipsContent;
                execEle.AppendChild(contentEle);   
                
                XmlElement nameEle = xmlDoc.CreateElement("name");
                nameEle.InnerText = tipsName;
                execEle.AppendChild(nameEle);   
                
                XmlElement iconEle = xmlDoc.CreateElement("icon");
                iconEle.InnerText = tipsIcon;
                execEle.AppendChild(iconEle);   
            }
            else if(type == SegExeType.camera_fade)
            {
                // is_fade carries the IsFadeType name and time carries the fade duration.
                XmlElement isFadeEle = xmlDoc.CreateElement("is_fade");
                isFadeEle.InnerText = cameraIsFade.ToString();
                execEle.AppendChild(isFadeEle);
                
                XmlElement timeEle = xmlDoc.CreateElement("time");
                timeEle.InnerText = cameraFadeTime.ToString();
                execEle.AppendChild(timeEle);
            }
            else if(type == SegExeType.follow_sprite)
            {
                XmlElement spriteGroupEle = xmlDoc.CreateElement("sprite_group");
                spriteGroupEle.InnerText = followSpriteGroup.ToString();
                execEle.AppendChild(spriteGroupEle);

                // As with animation entries, monster_uid appears only for the Monster group.
                if(followSpriteGroup == SegExeSpriteType.Monster)
                {
                    XmlElement monsterUidEle = xmlDoc.CreateElement("monster_uid");
                    monsterUidEle.InnerText = followSpriteMonsterUid.ToString();
                    execEle.AppendChild(monsterUidEle);
                }

                XmlElement cameraPosEle = xmlDoc.CreateElement("camera_pos");
                cameraPosEle.InnerText = string.Format("{0},{1},{2}", followSpriteCameraPos.x,followSpriteCameraPos.y,followSpriteCameraPos.z);
                execEle.AppendChild(cameraPosEle);
                
                XmlElement speedEle = xmlDoc.CreateElement("speed");
                speedEle.InnerText = followSpriteSpeed.ToString();
                execEle.AppendChild(speedEle);
            }
            else if(type == SegExeType.camera_shake)
            {
                XmlElement timeEle = xmlDoc.CreateElement("time");
                timeEle.InnerText = cameraShakeTime.ToString();
                execEle.AppendChild(timeEle);
                
                XmlElement amplitudeEle = xmlDoc.CreateElement("amplitude");
                amplitudeEle.InnerText = cameraShakeAmplitude.ToString();
                execEle.AppendChild(amplitudeEle);
                
                XmlElement directionEle = xmlDoc.CreateElement("direction");
                // Direction goes out as the number from GetHashCode rather than the enum name that
                // ToString gives the other enum fields here.
                directionEle.InnerText = cameraShakeDirection.GetHashCode().ToString();
                execEle.AppendChild(directionEle);

                XmlElement timesEle = xmlDoc.CreateElement("times");
                timesEle.InnerText = cameraShakeTimes.ToString();
                execEle.AppendChild(timesEle);
            }
            else if(type == SegExeType.slow_motion)
            {
                XmlElement speedEle = xmlDoc.CreateElement("speed");
                speedEle.InnerText = slowMotionSpeed.ToString();
                execEle.AppendChild(speedEle);
            }
            
            // Returned unattached. The caller appends it, as DramaSegment.MakeXML does.
            return execEle;
        }
    }
    
    //执行方式
    [System.Serializable]
    public class DramaDialog
    {
        /// <summary>
        /// String fields start empty rather than null, so a newly added dialog exports empty
        /// content, name and icon text.
        /// </summary>
        public string content = string.Empty;
        public SegExeSpeakerType speaker;
        public string name = string.Empty;
        public string icon = string.Empty;
    }
    
    //执行方式
    [System.Serializable]
    public class DramaAnimation : System.IComparable
    {
        public SegExeSpriteType sprite_group;
        public int monsterUid;
        public float time;
        public int skillId;
        
        /// <summary>
        /// Compares by time only, which is what Sort relies on. Entries with equal time compare as
        /// 0, and Array.Sort is not stable, so it may swap them.
        /// </summary>
        public int CompareTo(object obj)
        {
            DramaAnimation anim = obj as DramaAnimation;
            return time.CompareTo(anim.time);
        }
    }
}
