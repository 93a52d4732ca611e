/*
 * Builds and serves a cached set of validation rules: one ValidatorEntity for each configured
 * entity, each holding its field rules. Entities and field configs come from the database in two
 * queries and are joined in memory by entity name. The result is stored in HttpRuntime.Cache under
 * ValidatorEntityList. CacheData rebuilds the set whenever the cached value is not a list.
 */
using System.Collections.Generic;
using System.Linq;
using CYDAREL.Basic;
using CYDAREL.OA.BLL;
using CYDAREL.OA.Models;
using System.Web;

namespace CYDAREL.OA.Library.Helpers.Cache
{
    public class ValidatorEntityListCache : ICache<List<ValidatorEntity>>
    {
        public const string CACHENAME = "ValidatorEntityList";
        public void Reload()
        {
            List<ValidatorEntity> result = new List<ValidatorEntity>();

            GWOAEntities context = BLLFactory.BF.Context;
            List<SysValidatorEntity> entityList = context.SysValidatorEntities.ToList();
            List<SysValidatorConfig> fieldList = context.SysValidatorConfigs.ToList();

            foreach (var item in entityList)
            {
                ValidatorEntity validatorEntity = new ValidatorEntity();
                validatorEntity.Name = item.EntityName;
                // Fields belong to an entity by equal EntityName: three config rows named
                // SiteGuestbook give that entity three fields, and an entity with no rows gets
                // none.
                var fields = fieldList.Where(o => o.EntityName == item.EntityName);
                foreach (var field in fields)
                {
                    ValidatorField fieldInfo = new ValidatorField();
                    fieldInfo.FieldName = field.FieldName;
                    fieldInfo.Description=field.Description;
                    fieldInfo.FieldType=field.FieldType;
                    fieldInfo.Required=field.Required;
                    fieldInfo.MinLength=field.MinLength;
                    fieldInfo.MaxLength=field.MaxLength;
                    fieldInfo.MinValue=field.MinValue;
                    fieldInfo.MaxValue=field.MaxValue;
                    fieldInfo.RegularExpression=field.RegularExpression;
                    validatorEntity.InsertField(fieldInfo);
                }
                result.Add(validatorEntity);
                
            }
            HttpRuntime.Cache[CACHENAME] = result;
        }

        public void Clear()
        {
            // An empty string replaces the list instead of removing it; since it is not a list,
            // the next CacheData read rebuilds.
            HttpRuntime.Cache[CACHENAME] = "";
        }

        public List<ValidatorEntity> CacheData
        {
            get
            {
                if (HttpRuntime.Cache[CACHENAME] as List<ValidatorEntity> ==null)
                {
                    Reload();
                }
                return HttpRuntime.Cache[CACHENAME] as List<ValidatorEntity>;
            }
        }
    }
}
