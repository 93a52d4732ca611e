/*
 * Looks up flow groups, flow definitions and flow node definitions in the lists CacheHelper holds,
 * filtering in memory rather than querying the database. Name lookups return an empty string when
 * nothing matches, while entity lookups return null. GetStartFlowNodeDefine builds on
 * GetFlowDefineById and GetFlowNodeDefineById to find the node a flow begins at.
 */
using CYDAREL.OA.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYDAREL.OA.Library.Helpers
{
    public class FlowDefineHelper
    {
        /// <summary>
        /// 根据ID获取流程组名称
        /// </summary>
        public static string GetFlowGroupNameById(long? groupId)
        {
            //读缓存-流程组
            var groupList = CacheHelper.FlowGroupList;
            // When no cached group matches, an empty string is returned rather than null, so
            // callers can show the result without a null check.
            var item = groupList.FirstOrDefault(o => o.Id == groupId);
            if (item == null) return "";
            return item.Name;
        }

        /// <summary>
        /// 根据流程组ID取审批节点
        /// </summary>
        /// <param name="groupId"></param>
        /// <returns></returns>
        public static List<FlowNodeDefine> GetFlowNodeDefineList(long? groupId)
        {
            // ToList returns a new list, so adding or removing items does not change the cached
            // list, though the node objects themselves are shared with the cache.
            return CacheHelper.FlowNodeDefineList.Where(o => o.GroupId == groupId).ToList();
        }

        /// <summary>
        /// 根据节点ID取审批节点
        /// </summary>
        /// <param name="nodeIds"></param>
        /// <returns></returns>
        public static List<FlowNodeDefine> GetFlowNodeDefineList(long[] nodeIds) {
            // nodeIds must not be null, since Contains is called on it for every cached node; an
            // empty array yields an empty list.
            return CacheHelper.FlowNodeDefineList.Where(o => nodeIds.Contains(o.Id)).ToList();
        }

        /// <summary>
        /// 获取节点显示名称
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string GetFlowNodeDefineNameById(long? Id)
        {
            var item = CacheHelper.FlowNodeDefineList.FirstOrDefault(o => o.Id == Id);
            if (item == null) return "";
            return item.Name;
        }
        /// <summary>
        /// 获取节点实体
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static FlowNodeDefine GetFlowNodeDefineById(long? Id)
        {
            // Returns null when no cached node has this Id, so callers must check before use.
            return CacheHelper.FlowNodeDefineList.FirstOrDefault(o => o.Id == Id);
        }

        /// <summary>
        /// 根据KEY取节点
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static FlowNodeDefine GetFlowNodeDefineByKey(string key)
        {
            // Keys are matched by exact, case-sensitive string equality, and if keys repeat the
            // first node in cache order wins.
            return CacheHelper.FlowNodeDefineList.FirstOrDefault(o => o.Key == key);
        }

        /// <summary>
        /// 根据ID取流程名称
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string GetFlowDefineNameById(long? Id)
        {
            // Reuses GetFlowDefineById and turns a missing flow into an empty string.
            var item = GetFlowDefineById(Id);
            if (item == null) return "";
            return item.Name;
        }
        
        /// <summary>
        /// 根据ID获取流程
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static FlowDefine GetFlowDefineById(long? Id)
        {
            return CacheHelper.FlowDefineList.FirstOrDefault(o => o.Id == Id);
        }

        /// <summary>
        /// An explicit nodeDefineId wins; otherwise the cached flow's FlowNextNodeDefines entry
        /// with the lowest SortNo supplies the start node.
        /// </summary>
        public static FlowNodeDefine GetStartFlowNodeDefine(long flowDefineId, long ? nodeDefineId = null)
        {
            if (nodeDefineId == null)
            {
                var flow = GetFlowDefineById(flowDefineId);
                if (flow != null)
                {
                    // OrderBy is stable, so entries with equal SortNo keep their stored order and
                    // the earlier one is taken.
                    var firstNode = flow.FlowNextNodeDefines.OrderBy(o => o.SortNo).FirstOrDefault();
                    if (firstNode != null)
                    {
                        nodeDefineId = firstNode.NodeDefineId;
                    }
                }
            }
            // If the flow is missing or has no FlowNextNodeDefines entries, nodeDefineId is still
            // null here and the lookup is made with null.
            return FlowDefineHelper.GetFlowNodeDefineById(nodeDefineId);
        }
    }
}
