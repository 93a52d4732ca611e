/*
 * Stores and maintains error log records through the shared Context, plus one raw-SQL path that
 * clears them all. Each entity write follows the same order: Validate, then Get to load the stored
 * row for an update or delete, then a change on Context followed by SaveContext. Failures come
 * back as result objects whose Successful is not true and whose Message carries the reason; they
 * are not thrown. The seven-argument Add builds a new record itself, stamps the time and skips
 * Validate. ClearErrorLog goes straight to the database through DBHelper instead of Context.
 */
using System;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.Models;
using CYDAREL.Basic.Helpers;

namespace CYDAREL.OA.BLL
{
    public class SysErrorLogBLL : SqlBLLBase, IEntityBLL<SysErrorLog>
    {
        public IQueryable<SysErrorLog> GetAll()
        {
            return Context.SysErrorLogs.Select(p => p);
        }

        /// <summary>
        /// Looks the record up by Id. On a miss, Data stays unset and only Message is filled, so
        /// callers must check Successful before reading Data.
        /// </summary>
        public Result<SysErrorLog> Get(long pId)
        {
            Result<SysErrorLog> result = new Result<SysErrorLog>();
            SysErrorLog entity = Context.SysErrorLogs.FirstOrDefault(o => o.Id == pId);

            if (entity == null)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Data = entity;
            result.Successful = true;
            return result;
        }

        public ValidatorResult Validate(SysErrorLog pEntity)
        {
            ValidatorResult result = new ValidatorResult();

            // An Id of zero or less is treated as a new record and skips the existence check,
            // while a positive Id must already be stored. No field content is checked here.
            if (pEntity.Id > 0 && Context.SysErrorLogs.Count(o => o.Id == pEntity.Id) == 0)
            {
                result.Message = "数据不存在";
                return result;
            }

            result.Successful = true;
            return result;
        }

        public ValidatorResult Add(SysErrorLog pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Context.AddToSysErrorLogs(pEntity);
            SaveContext();

            result.Successful = true;
            return result;
        }

        /// <summary>
        /// Copies every field except Id onto the stored instance, so pEntity replaces what was
        /// saved, including CreatedOn. Example: pEntity.Id = 0 passes Validate, then Get finds no
        /// row and the not-found message is returned.
        /// </summary>
        public ValidatorResult Save(SysErrorLog pEntity)
        {
            ValidatorResult result = Validate(pEntity);

            if (!result.Successful)
                return result;

            Result<SysErrorLog> resultGet = Get(pEntity.Id);

            if (!resultGet.Successful)
            {
                // Validate set Successful to true, so it must be reset here or the caller would
                // see success alongside a not-found message.
                result.Successful = false;
                result.Message = resultGet.Message;
                return result;
            }

            SysErrorLog entity = resultGet.Data;
            entity.UserId = pEntity.UserId;
            entity.Message = pEntity.Message;
            entity.Source = pEntity.Source;
            entity.RequestForm = pEntity.RequestForm;
            entity.RequestQueryString = pEntity.RequestQueryString;
            entity.TargetSite = pEntity.TargetSite;
            entity.StackTrace = pEntity.StackTrace;
            entity.CreatedOn = pEntity.CreatedOn;
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result Delete(long pId)
        {
            Result result = new Result();

            Result<SysErrorLog> resultGet = Get(pId);

            if (!resultGet.Successful)
            {
                result.Message = resultGet.Message;
                return result;
            }

            Context.DeleteObject(resultGet.Data);
            SaveContext();

            result.Successful = true;
            return result;
        }

        /// <summary>
        /// Add新的错误日志
        /// </summary>
        /// <param name="pUserId">当前用户Id</param>
        /// <param name="pMessage">用户异常错误消息</param>
        /// <param name="pSource">获取或设置导致错误的应用程序或对象的名称</param>
        /// <param name="pRequestForm">Form</param>
        /// <param name="pRequestQueryString">QueryString</param>
        /// <param name="pTargetSite">获取引发当前异常的方法</param>
        /// <param name="pStackTrace">获取异常发生时调用堆栈上直接帧的字符串表示形式</param>
        public Result Add(long pUserId, string pMessage, string pSource, string pRequestForm,
             string pRequestQueryString, string pTargetSite, string pStackTrace)
        {
            Result result = new Result();

            SysErrorLog errorLog = new SysErrorLog();
            // A zero user Id is taken to mean no user, so UserId keeps its default instead of
            // being set to 0.
            if (pUserId != 0) errorLog.UserId = pUserId;
            errorLog.Message = pMessage;
            errorLog.Source = pSource;
            errorLog.RequestForm = pRequestForm;
            errorLog.RequestQueryString = pRequestQueryString;
            errorLog.TargetSite = pTargetSite;
            errorLog.StackTrace = pStackTrace;
            // The timestamp comes from the local server clock, not from the caller.
            errorLog.CreatedOn = DateTime.Now;

            Context.AddToSysErrorLogs(errorLog);
            SaveContext();

            result.Successful = true;
            return result;
        }

        public Result ClearErrorLog()
        {
            Result result = new Result();
            // Deletes every row in the table in one statement outside Context, so no entity is
            // loaded or checked first.
            DBHelper.Query(String.Format("delete from SysErrorLog"));
            result.Successful = true;
            return result;
        }
    }
}
