/*
 * Manages guestbook entries through the Context from SqlBLLBase. Add stamps each new entry with
 * the current time, Status false and a per-day sequence number. Save overwrites a stored entry
 * with every editable field from the caller. Validate only confirms that a positive Id exists, so
 * Add and Save accept any field contents. Get, Save and Delete report a missing row through the
 * result message.
 */
using System;
using System.Linq;
using CYDAREL.OA.Models;
using CYDAREL.Basic;
using CYDAREL.Basic.Extensions;

namespace CYDAREL.OA.BLL
{
    public class SiteGuestbookBLL : SqlBLLBase, IEntityBLL<SiteGuestbook>
    {
        #region 继承接口成员
        public IQueryable<SiteGuestbook> GetAll()
        {
            IQueryable<SiteGuestbook> q = from p in Context.SiteGuestbooks
                                           select p;
            return q;
        }
        public Result<SiteGuestbook> Get(long pId)
        {
            Result<SiteGuestbook> r = new Result<SiteGuestbook>();
            SiteGuestbook entity = Context.SiteGuestbooks.FirstOrDefault(o => o.Id == pId);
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
        public ValidatorResult Validate(SiteGuestbook pEntity)
        {
            // The only rule is existence. An Id above zero with no stored row fails with NO_DATA,
            // and any Id of zero or less passes.
            ValidatorResult vr = new ValidatorResult();
            //ID存在检查
            if (pEntity.Id > 0 && Context.SiteGuestbooks.Count(o => o.Id == pEntity.Id) == 0)
            {
                vr.Message = BLLMessageConstants.NO_DATA;
                return vr;
            }
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Add(SiteGuestbook pEntity)
        {
            ValidatorResult vr = Validate(pEntity);
            if (vr.Successful == false)
                return vr;
            // Any AddTime and Status sent by the caller are replaced, so every new entry starts at
            // the current local time with Status false.
            pEntity.AddTime = DateTime.Now;//留言时间
            pEntity.Status = false;
            DateTime today = pEntity.AddTime.Value.Date;
            DateTime maxDate = today.AddDays(1);
            // Counts stored entries whose AddTime falls in the half-open range from this day's
            // midnight up to the next midnight, so the count restarts each day.
            int number = Context.SiteGuestbooks.Count(o => o.AddTime.Value >= today && o.AddTime < maxDate);
            // The number is the AddTime date as yyyyMMdd followed by the day's count plus one,
            // passed through the ToString(4, '0') extension. For example, with two entries already
            // stored today, the suffix is built from 3.
            pEntity.Number = string.Format("{0:yyyyMMdd}{1}", pEntity.AddTime, (number + 1).ToString(4, '0'));//编号生成
            Context.AddToSiteGuestbooks(pEntity);
            SaveContext();
            vr.Successful = true;
            return vr;
        }
        public ValidatorResult Save(SiteGuestbook pEntity)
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
            // Every field is overwritten, including Number and AddTime. The caller must send back
            // the stored values to keep them.
            entity.Number = pEntity.Number;
            entity.CategoryCode = pEntity.CategoryCode;
            entity.Title = pEntity.Title;
            entity.GuestName = pEntity.GuestName;
            entity.Gender = pEntity.Gender;
            entity.Email = pEntity.Email;
            entity.Address = pEntity.Address;
            entity.Phone = pEntity.Phone;
            entity.Content = pEntity.Content;
            entity.AddTime = pEntity.AddTime;
            entity.Status = pEntity.Status;
            entity.ReplyContent = pEntity.ReplyContent;
            entity.ReplyUser = pEntity.ReplyUser;
            entity.ReplyTime = pEntity.ReplyTime;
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
            Context.DeleteObject(rDEntity.Data);
            SaveContext();
            r.Successful = true;
            return r;
        }
        #endregion
    }
}
