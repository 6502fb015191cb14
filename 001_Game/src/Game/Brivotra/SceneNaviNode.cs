/*
 * A node for a graph search: its id, found flag, linked ids and nodes, a parent pointer, and root
 * and visited flags.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Game.Brivotra
{
    public class SceneNaviNode
    {
        public int id;                          //序号
        public bool isFind;                     //判定位置
        public List<int> links;                 //id是这个block id其他的block id和移动坐标
        public List<SceneNaviNode> nodeLinks;   //有利于获取相关联的结点
        public SceneNaviNode parentNode;        //父结点
        public bool isRoot = false;             //是否是根
        public bool isClose = false;            //是否是遍历过的
    }
}
