/*
 * Defines string keys for localized messages, with dotted values grouped by prefix: validate,
 * common, user and place. Code uses these constants instead of literal keys, so a lookup sees the
 * value, not the field name. Renaming a field keeps the key, but changing a value changes the key
 * that every caller looks up.
 */
namespace CYDAREL.Basic.Constants
{
    /// <summary>
    /// Because these are const, each value is copied into every assembly that uses it when that
    /// assembly compiles, so a changed value reaches those assemblies only after they are rebuilt.
    /// </summary>
    public static class TranslateKeys
    {
        public const string Validate_SN_Required = "validate.sn-required";
        public const string Validate_Name_Required = "validate.name-required";
        public const string Validate_Username_Required = "validate.username-required";
        public const string Validate_Username_Invalid_Length = "validate.username-invalid-length";
        public const string Validate_Invalid_Email = "validate.invalid-email";
        public const string Validate_Invalid_Password = "validate.invalid-password";
        public const string Validate_Invalid_Token = "validate.invalid-token";
        public const string Validate_Invalid_SN = "validate.invalid-sn";
        public const string Validate_Invalid_Upload_Interval = "validate.invalid-upload-interval";
        public const string Validate_Invalid_Confirm_Password = "validate.invalid-confirm-password";
        public const string Validate_Invalid_New_Password = "validate.invalid-new-password";
        public const string Validate_Invalid_Old_Password = "validate.invalid-old-password";
        public const string Validate_Invalid_Meter_Type = "validate.invalid-meter-type";
        public const string Validate_Invalid_Meter_Use_Type = "validate.invalid-meter-use-type";
        public const string Validate_Invalid_Meter_Coefficient = "validate.invalid-meter-coefficient";

        public const string Common_Save_OK = "common.save-ok";
        public const string Common_Invalid_Id = "common.invalid-id";
        public const string Common_Add_OK = "common.add-ok";
        public const string Common_Delete_OK = "common.delete-ok";
        public const string User_Invalid_Lang = "user.invalid-lang";

        public const string Place_Invalid_SN_Exist = "place.invalid-sn-exist";
        
    }
}
