/*
 * Keeps the department hierarchy in SysDepartments through the Context from SqlBLLBase. Single-row
 * edits run Validate and then persist through SaveContext. Deletion is blocked while
 * SysDepartment1 is non-empty. MoveDepartment reparents or reorders a department and shifts its
 * siblings' SortNo to make room. Unlike the other writers, MoveDepartment calls
 * Context.SaveChanges itself, so it persists even when a parent context is set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic;

namespace CYDAREL.OA.BLL
{
    public class SysDepartmentBLL : SqlBLLBase, IEntityBLL<SysDepartment>
    {
        #region 继承接口成员
        public IQueryable<SysDepartment> GetAll()
        {
            IQueryable<SysDepartment> q = from p in Context.SysDepartments
                                      select p;
            return q;
        }
        public Result<SysDepartment> Get(long pId)
        {
            Result<SysDepartment> r = new Result<SysDepartment>();
            SysDepartment entity = Context.SysDepartments.FirstOrDefault(o => o.Id == pId);
            if (entity == null)
            {
                r.Message = BLLMessageConstants.NO_DATA;
                return r;
            }
            r.Data = entity;
            r.Successful = true;
            return r;
        }
        /// <summary>
        /// 验证数据是否符合
        /// </summary>
        /// <param name="pEntity"></param>
        /// <returns></returns>
        public ValidatorResult Validate(SysDepartment pEntity)
        {
            ValidatorResult vr = new ValidatorResult();
            //ID存在检查
            if (pEntity.Id > 0 && Context.SysDepartments.Count(o => o.Id == pEntity.Id) == 0)
            {
                vr.Message = BLLMessageConstants.NO_DATA;
                return vr;
            }
            // A name needs at least two characters. HR passes, while a single letter or an empty
            // name fails with the one shared message.
            if (string.IsNullOrEmpty(pEntity.Name) || pEntity.Name.Length < 2)
            {
                vr.Message = "部门名称不符";
                return vr;
            }
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Add(SysDepartment pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            Context.AddToSysDepartments(pEntity);
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Save(SysDepartment pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            var rDEntity = Get(pEntity.Id);
            if (!rDEntity.Successful)
            {
                vr.Successful = false;
                vr.Message = rDEntity.Message;
                return vr;
            }
            var entity = rDEntity.Data;
            // Only ParentId, Name and SortNo change; siblings' SortNo values are left as they are.
            entity.ParentId = pEntity.ParentId;
            entity.Name = pEntity.Name;
            entity.SortNo = pEntity.SortNo;
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public Result Delete(long pId)
        {
            Result r = new Result();
            var rDEntity = Get(pId);
            if (!rDEntity.Successful)
            {
                r.Message = rDEntity.Message;
                return r;
            }
            // Deletion stops while this row's SysDepartment1 collection has any members.
            // DeleteObject below walks those members recursively instead.
            if (rDEntity.Data.SysDepartment1.Count > 0)
            {
                r.Message = "该部门下还有部门，请先移走。";
                return r;
            }
            Context.SysDepartments.DeleteObject(rDEntity.Data);
            SaveContext();
            r.Successful = true;
            return r;
        }
        #endregion
        /// <summary>
        /// 删除部门对象，连带删除其下级所有部门
        /// </summary>
        /// <param name="pDept"></param>
        public void DeleteObject(SysDepartment pDept)
        {
            // Recurses depth-first through SysDepartment1 and marks each member deleted before
            // pDept itself. It iterates a ToList copy because deleting an entity can change the
            // collection being enumerated. Nothing is saved here, so the caller must call
            // SaveContext or SaveChanges afterwards.
            foreach (var dept in pDept.SysDepartment1.ToList())
            {
                DeleteObject(dept);
            }
            Context.SysDepartments.DeleteObject(pDept);
        }

        /// <summary>
        /// 获取所有部门
        /// </summary>
        /// <returns></returns>
        public List<SysDepartment> GetAllDepartment()
        {
            // Include eager-loads SysUsers for every department in one query, and ToList runs that
            // query immediately.
            return Context.SysDepartments.Include("SysUsers").ToList();
        }

        /// <summary>
        /// 移动部门
        /// </summary>
        /// <param name="SourceId"></param>
        /// <param name="ParentId"></param>
        /// <param name="SortNo"></param>
        /// <returns></returns>
        public Result MoveDepartment(long SourceId, long ParentId, int SortNo)
        {
            Result r = new Result();
            var rDEntity = Get(SourceId);
            if (!rDEntity.Successful)
            {
                r.Message = rDEntity.Message;
                return r;
            }
            // ParentId must name an existing department. Otherwise its not-found message is
            // returned and nothing moves.
            var parentResult = Get(ParentId);
            if (!parentResult.Successful)
            {
                r.Message = parentResult.Message;
                return r;
            }
            // Walks up from the new parent: a move under the department itself or any of its
            // descendants is refused.
            var parent = parentResult.Data;
            while (parent != null && parent.Id != rDEntity.Data.Id)
                parent = parent.SysDepartment2;
            // For example, a ParentId equal to SourceId ends the walk at once with parent still
            // set.
            if (parent != null)
            {
                r.Message = "部门不能交叉引用。";
                return r;
            }
            var entity = rDEntity.Data;
            if (entity.ParentId != ParentId)
            {
                // Moving to another parent opens a slot. Siblings under the new parent whose
                // SortNo is at or above the target, with null treated as 0, each get SortNo
                // increased by one. The old parent's remaining children are not renumbered.
                foreach (SysDepartment dept in Context.SysDepartments.Where(o => o.ParentId == ParentId && o.Id != entity.Id && (o.SortNo ?? 0) >= SortNo))
                {
                    dept.SortNo = (dept.SortNo ?? 0) + 1;
                }
            }
            else if (entity.SortNo != SortNo)
            {
                int eSn = entity.SortNo ?? 0;
                int cSn = SortNo;
                // Within the same parent, rows between the old and new positions shift one place
                // toward the vacated slot. Moving from 5 to 2 gives step +1 over 2..5, so 2, 3 and
                // 4 become 3, 4 and 5. Moving from 2 to 5 gives step -1, so 3, 4 and 5 become 2, 3
                // and 4.
                int step = (eSn > cSn) ? 1 : -1;
                int min = (eSn > cSn) ? cSn : eSn;
                int max = (eSn > cSn) ? eSn : cSn;
                foreach (SysDepartment dept in Context.SysDepartments.Where(o => o.ParentId == entity.ParentId && o.Id != entity.Id && (o.SortNo ?? 0) >= min && (o.SortNo ?? 0) <= max))
                {
                    dept.SortNo = (dept.SortNo ?? 0) + step;
                }
            }
            entity.ParentId = ParentId;
            entity.SortNo = SortNo;
            // SaveChanges is called directly, so the move is written even when a parent context is
            // set, unlike SaveContext.
            Context.SaveChanges();
            r.Successful = true;
            return r;
        }
    }
}
