/*
 * Handles short messages between users: the usual get, validate, add, save and delete on
 * SysMessages, plus viewing and sending. GetMessageDetail reads the message through the
 * v_SysMessage view, allows only the addressee to see it, and marks the stored row read by setting
 * Status to true. SendMessage creates one unread row per recipient and commits them all in a
 * single SaveChanges call.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using CYDAREL.Basic;
using CYDAREL.OA.Models;

namespace CYDAREL.OA.BLL
{
    public class SysMessageBLL : SqlBLLBase, IEntityBLL<SysMessage>
    {

        /// <summary>
        ///   获取所有    
        /// </summary>
        public IQueryable<SysMessage> GetAll()
        {
            // The identity projection returns a deferred query, so any filters the caller appends
            // are composed before it runs.
            return Context.SysMessages.Select(p => p);
        }


        /// <summary>
        ///   按Id获取
        /// </summary>
        public Result<SysMessage> Get(long pId)
        {
            var result = new Result<SysMessage>();
            var data = Context.SysMessages.FirstOrDefault(o => o.Id == pId);
            if (data == null)
            {
                result.Message = "数据不存在";
                return result;
            }
            result.Data = data;
            result.Successful = true;
            return result;
        } 

        /// <summary>
        ///   验证
        /// </summary>
        public ValidatorResult Validate(SysMessage pEntity)
        {
            var result = new ValidatorResult();
            // Ids of zero or less are treated as new and pass. A positive Id with no matching row
            // fails.
            if (pEntity.Id > 0 && Context.SysMessages.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 添加实体
        /// </summary>
        public ValidatorResult Add(SysMessage pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            Context.AddToSysMessages(pEntity);
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 保存实体
        /// </summary>
        public ValidatorResult Save(SysMessage pEntity)
        {
            ValidatorResult result = Validate(pEntity);
            if (!result.Successful)
            {
                return result;
            }
            // When the lookup fails, Successful is set to false explicitly and the lookup's
            // message is passed back.
            Result<SysMessage> r = Get(pEntity.Id);
            if (!r.Successful)
            {
                result.Successful = false;
                result.Message = r.Message;
                return result;
            }
            SysMessage old = r.Data;
            // The six editable fields are copied onto the tracked row, and the Id stays as stored.
            old.FromUserId = pEntity.FromUserId;
            old.ToUserId = pEntity.ToUserId;
            old.Title = pEntity.Title;
            old.Memo = pEntity.Memo;
            old.SendTime = pEntity.SendTime;
            old.Status = pEntity.Status;
            SaveContext();
            result.Successful = true;
            return result;
        }


        /// <summary>
        /// 删除实体
        /// </summary>
        public Result Delete(long pId)
        {
            var result = new Result();
            Result<SysMessage> r = Get(pId);
            if (!r.Successful)
            {
                result.Message = r.Message;
                return result;
            }
            Context.SysMessages.DeleteObject(r.Data);
            SaveContext();
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 按照用户Id获取短消息详细
        /// </summary>
        /// <param name="pId">短消息ID</param>
        /// <param name="pUserId">用户Id</param>
        public Result<v_SysMessage> GetMessageDetail(long pId, long pUserId)
        {
            var result = new Result<v_SysMessage>();
            // A missing message and a message addressed to another user both get the same 无权查看该消息
            // reply, so the caller cannot tell the two cases apart.
            var data = Context.v_SysMessage.FirstOrDefault(o => o.Id == pId);
            if (data == null || data.ToUserId != pUserId)
            {
                result.Message = "无权查看该消息";
                return result;
            }
            // Viewing the detail sets the stored row's Status to true and commits at once through
            // Context.SaveChanges. The data returned is the view row that was read before this
            // update.
            SysMessage message = Context.SysMessages.FirstOrDefault(o => o.Id == pId);
            message.Status = true;
            Context.SaveChanges();
            result.Data = data;
            result.Successful = true;
            return result;
        }

        /// <summary>
        /// 发送消息
        /// </summary>
        /// <param name="pToUserIds">收件人</param>
        /// <param name="pFromUserId">发件人</param>
        /// <param name="pTitle">标题</param>
        /// <param name="pMemo">内容</param>
        public ValidatorResult SendMessage(long[] pToUserIds, long pFromUserId, String pTitle, String pMemo)
        {
            var result = new ValidatorResult();
            // One row is created per entry. Duplicate Ids give duplicate messages, and an empty
            // array adds nothing but still reports success.
            foreach (long toUserId in pToUserIds)
            {
                var message = new SysMessage();
                message.ToUserId = toUserId;
                message.FromUserId = pFromUserId;
                message.Title = pTitle;
                message.Memo = pMemo;
                // Status false marks the message as unread until the recipient opens it through
                // GetMessageDetail.
                message.Status = false;
                // DateTime.Now is read on each iteration, so the send times for different
                // recipients can differ slightly.
                message.SendTime = DateTime.Now;
                Context.AddToSysMessages(message);
            }
            // All new rows are committed together after the loop. For example, ids {2, 5, 9}
            // produce three rows saved in one call.
            Context.SaveChanges();
            result.Successful = true;
            return result;
        }
    }
}
