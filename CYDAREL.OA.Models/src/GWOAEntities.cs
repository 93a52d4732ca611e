using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Xml.Serialization;

namespace CYDAREL.OA.Models
{
    /// <summary>
    /// There are no comments for GWOAEntities in the schema.
    /// </summary>
    public class GWOAEntities : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Initializes a new GWOAEntities object using the connection string found in the 'GWOAEntities' section of the application configuration file.
        /// </summary>
        public GWOAEntities() : base("name=GWOAEntities", "GWOAEntities")
        {
            // Lazy loading is switched on in every constructor, not just this one. A plain
            // ObjectContext leaves it off, so a constructor without this line would give a context
            // whose navigation properties stay empty until they are loaded by hand. Code that
            // reads related records, such as a flow's nodes, would then see nothing.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new GWOAEntities object.
        /// </summary>
        public GWOAEntities(string connectionString) : base(connectionString, "GWOAEntities")
        {
            // The connection string passed here replaces the configuration lookup. It must be an
            // entity connection string carrying metadata, provider and provider connection string,
            // or the name=... form. The second base argument fixes the default container, so the
            // set names used in CreateObjectSet and AddObject resolve without a container prefix.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Initialize a new GWOAEntities object.
        /// </summary>
        public GWOAEntities(EntityConnection connection) : base(connection, "GWOAEntities")
        {
            // With this constructor the caller builds and owns the EntityConnection. The context
            // only borrows it, so the caller must keep it valid for the context's whole life. Lazy
            // loading is turned on here too, so all three constructors give the same loading
            // behaviour.
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        #endregion
    
        #region ObjectSet Properties
    
        /// <summary>
        /// There are no comments for Flows in the schema.
        /// </summary>
        public ObjectSet<Flow> Flows
        {
            // Every set below follows one pattern. It is built on first read and cached in its
            // backing field, so later reads return the same ObjectSet instance for this context.
            // The null check and the assignment are not synchronized. That fits the ObjectContext
            // rule that one context serves one thread at a time. Sharing a context across threads
            // is outside what these getters allow for.
            get
            {
                // The field is null only before the first read. Once assigned it is never cleared,
                // so CreateObjectSet runs at most once per set per context, barring concurrent
                // first reads.
                if ((_Flows == null))
                {
                    // The string must match an entity set name in the "GWOAEntities" container
                    // exactly, including case. A mismatch does not fail when the context is built.
                    // It throws only here, on the first read of this property, which can be far
                    // from where the context was made.
                    _Flows = CreateObjectSet<Flow>("Flows");
                }
                return _Flows;
            }
        }
        /// <summary>
        /// The backing field is private and only this getter writes it, which keeps the
        /// one-instance-per-context rule.
        /// </summary>
        private ObjectSet<Flow> _Flows;
    
        /// <summary>
        /// There are no comments for FlowDefines in the schema.
        /// </summary>
        public ObjectSet<FlowDefine> FlowDefines
        {
            // The set name "FlowDefines" must stay in step with the model's entity set name.
            // Renaming one side without the other surfaces as an exception on first access.
            get
            {
                if ((_FlowDefines == null))
                {
                    _FlowDefines = CreateObjectSet<FlowDefine>("FlowDefines");
                }
                return _FlowDefines;
            }
        }
        private ObjectSet<FlowDefine> _FlowDefines;
    
        /// <summary>
        /// There are no comments for FlowGroups in the schema.
        /// </summary>
        public ObjectSet<FlowGroup> FlowGroups
        {
            get
            {
                if ((_FlowGroups == null))
                {
                    _FlowGroups = CreateObjectSet<FlowGroup>("FlowGroups");
                }
                return _FlowGroups;
            }
        }
        private ObjectSet<FlowGroup> _FlowGroups;
    
        /// <summary>
        /// There are no comments for FlowNextNodeDefines in the schema.
        /// </summary>
        public ObjectSet<FlowNextNodeDefine> FlowNextNodeDefines
        {
            get
            {
                if ((_FlowNextNodeDefines == null))
                {
                    // CreateObjectSet is typed by FlowNextNodeDefine. If the named set exists but
                    // holds a different entity type, the call throws rather than returning a
                    // mismatched set.
                    _FlowNextNodeDefines = CreateObjectSet<FlowNextNodeDefine>("FlowNextNodeDefines");
                }
                return _FlowNextNodeDefines;
            }
        }
        private ObjectSet<FlowNextNodeDefine> _FlowNextNodeDefines;
    
        /// <summary>
        /// There are no comments for FlowNodes in the schema.
        /// </summary>
        public ObjectSet<FlowNode> FlowNodes
        {
            get
            {
                if ((_FlowNodes == null))
                {
                    _FlowNodes = CreateObjectSet<FlowNode>("FlowNodes");
                }
                return _FlowNodes;
            }
        }
        private ObjectSet<FlowNode> _FlowNodes;
    
        /// <summary>
        /// There are no comments for FlowNodeDefineUsers in the schema.
        /// </summary>
        public ObjectSet<FlowNodeDefineUser> FlowNodeDefineUsers
        {
            get
            {
                if ((_FlowNodeDefineUsers == null))
                {
                    _FlowNodeDefineUsers = CreateObjectSet<FlowNodeDefineUser>("FlowNodeDefineUsers");
                }
                return _FlowNodeDefineUsers;
            }
        }
        private ObjectSet<FlowNodeDefineUser> _FlowNodeDefineUsers;
    
        /// <summary>
        /// There are no comments for SiteContents in the schema.
        /// </summary>
        public ObjectSet<SiteContent> SiteContents
        {
            get
            {
                if ((_SiteContents == null))
                {
                    _SiteContents = CreateObjectSet<SiteContent>("SiteContents");
                }
                return _SiteContents;
            }
        }
        private ObjectSet<SiteContent> _SiteContents;
    
        /// <summary>
        /// There are no comments for SiteGuestbooks in the schema.
        /// </summary>
        public ObjectSet<SiteGuestbook> SiteGuestbooks
        {
            get
            {
                if ((_SiteGuestbooks == null))
                {
                    _SiteGuestbooks = CreateObjectSet<SiteGuestbook>("SiteGuestbooks");
                }
                return _SiteGuestbooks;
            }
        }
        private ObjectSet<SiteGuestbook> _SiteGuestbooks;
    
        /// <summary>
        /// There are no comments for SiteMenus in the schema.
        /// </summary>
        public ObjectSet<SiteMenu> SiteMenus
        {
            get
            {
                if ((_SiteMenus == null))
                {
                    _SiteMenus = CreateObjectSet<SiteMenu>("SiteMenus");
                }
                return _SiteMenus;
            }
        }
        private ObjectSet<SiteMenu> _SiteMenus;
    
        /// <summary>
        /// There are no comments for SiteNews in the schema.
        /// </summary>
        public ObjectSet<SiteNew> SiteNews
        {
            get
            {
                if ((_SiteNews == null))
                {
                    // The entity type here is SiteNew while the set is SiteNews. The type name and
                    // the set name are separate, and only the string given here decides which set
                    // is used.
                    _SiteNews = CreateObjectSet<SiteNew>("SiteNews");
                }
                return _SiteNews;
            }
        }
        private ObjectSet<SiteNew> _SiteNews;
    
        /// <summary>
        /// There are no comments for SiteNewsAttachments in the schema.
        /// </summary>
        public ObjectSet<SiteNewsAttachment> SiteNewsAttachments
        {
            get
            {
                if ((_SiteNewsAttachments == null))
                {
                    _SiteNewsAttachments = CreateObjectSet<SiteNewsAttachment>("SiteNewsAttachments");
                }
                return _SiteNewsAttachments;
            }
        }
        private ObjectSet<SiteNewsAttachment> _SiteNewsAttachments;
    
        /// <summary>
        /// There are no comments for SiteNewsCategories in the schema.
        /// </summary>
        public ObjectSet<SiteNewsCategory> SiteNewsCategories
        {
            get
            {
                if ((_SiteNewsCategories == null))
                {
                    // "SiteNewsCategories" is the set name and SiteNewsCategory is the type.
                    // Plural forms are not derived from the type, so each literal must be kept as
                    // written in the model.
                    _SiteNewsCategories = CreateObjectSet<SiteNewsCategory>("SiteNewsCategories");
                }
                return _SiteNewsCategories;
            }
        }
        private ObjectSet<SiteNewsCategory> _SiteNewsCategories;
    
        /// <summary>
        /// There are no comments for SiteVotes in the schema.
        /// </summary>
        public ObjectSet<SiteVote> SiteVotes
        {
            get
            {
                if ((_SiteVotes == null))
                {
                    _SiteVotes = CreateObjectSet<SiteVote>("SiteVotes");
                }
                return _SiteVotes;
            }
        }
        private ObjectSet<SiteVote> _SiteVotes;
    
        /// <summary>
        /// There are no comments for SiteVoteDetails in the schema.
        /// </summary>
        public ObjectSet<SiteVoteDetail> SiteVoteDetails
        {
            get
            {
                if ((_SiteVoteDetails == null))
                {
                    _SiteVoteDetails = CreateObjectSet<SiteVoteDetail>("SiteVoteDetails");
                }
                return _SiteVoteDetails;
            }
        }
        private ObjectSet<SiteVoteDetail> _SiteVoteDetails;
    
        /// <summary>
        /// There are no comments for SiteVoteItems in the schema.
        /// </summary>
        public ObjectSet<SiteVoteItem> SiteVoteItems
        {
            get
            {
                if ((_SiteVoteItems == null))
                {
                    _SiteVoteItems = CreateObjectSet<SiteVoteItem>("SiteVoteItems");
                }
                return _SiteVoteItems;
            }
        }
        private ObjectSet<SiteVoteItem> _SiteVoteItems;
    
        /// <summary>
        /// There are no comments for SysClassCodes in the schema.
        /// </summary>
        public ObjectSet<SysClassCode> SysClassCodes
        {
            get
            {
                if ((_SysClassCodes == null))
                {
                    _SysClassCodes = CreateObjectSet<SysClassCode>("SysClassCodes");
                }
                return _SysClassCodes;
            }
        }
        private ObjectSet<SysClassCode> _SysClassCodes;
    
        /// <summary>
        /// There are no comments for SysDepartments in the schema.
        /// </summary>
        public ObjectSet<SysDepartment> SysDepartments
        {
            get
            {
                if ((_SysDepartments == null))
                {
                    _SysDepartments = CreateObjectSet<SysDepartment>("SysDepartments");
                }
                return _SysDepartments;
            }
        }
        private ObjectSet<SysDepartment> _SysDepartments;
    
        /// <summary>
        /// There are no comments for SysErrorLogs in the schema.
        /// </summary>
        public ObjectSet<SysErrorLog> SysErrorLogs
        {
            get
            {
                if ((_SysErrorLogs == null))
                {
                    _SysErrorLogs = CreateObjectSet<SysErrorLog>("SysErrorLogs");
                }
                return _SysErrorLogs;
            }
        }
        private ObjectSet<SysErrorLog> _SysErrorLogs;
    
        /// <summary>
        /// There are no comments for SysMails in the schema.
        /// </summary>
        public ObjectSet<SysMail> SysMails
        {
            get
            {
                if ((_SysMails == null))
                {
                    _SysMails = CreateObjectSet<SysMail>("SysMails");
                }
                return _SysMails;
            }
        }
        private ObjectSet<SysMail> _SysMails;
    
        /// <summary>
        /// There are no comments for SysMailFiles in the schema.
        /// </summary>
        public ObjectSet<SysMailFile> SysMailFiles
        {
            get
            {
                if ((_SysMailFiles == null))
                {
                    _SysMailFiles = CreateObjectSet<SysMailFile>("SysMailFiles");
                }
                return _SysMailFiles;
            }
        }
        private ObjectSet<SysMailFile> _SysMailFiles;
    
        /// <summary>
        /// There are no comments for SysMailUsers in the schema.
        /// </summary>
        public ObjectSet<SysMailUser> SysMailUsers
        {
            get
            {
                if ((_SysMailUsers == null))
                {
                    _SysMailUsers = CreateObjectSet<SysMailUser>("SysMailUsers");
                }
                return _SysMailUsers;
            }
        }
        private ObjectSet<SysMailUser> _SysMailUsers;
    
        /// <summary>
        /// There are no comments for SysMainCodes in the schema.
        /// </summary>
        public ObjectSet<SysMainCode> SysMainCodes
        {
            get
            {
                if ((_SysMainCodes == null))
                {
                    _SysMainCodes = CreateObjectSet<SysMainCode>("SysMainCodes");
                }
                return _SysMainCodes;
            }
        }
        private ObjectSet<SysMainCode> _SysMainCodes;
    
        /// <summary>
        /// There are no comments for SysMenus in the schema.
        /// </summary>
        public ObjectSet<SysMenu> SysMenus
        {
            get
            {
                if ((_SysMenus == null))
                {
                    _SysMenus = CreateObjectSet<SysMenu>("SysMenus");
                }
                return _SysMenus;
            }
        }
        private ObjectSet<SysMenu> _SysMenus;
    
        /// <summary>
        /// There are no comments for SysMenuInRoles in the schema.
        /// </summary>
        public ObjectSet<SysMenuInRole> SysMenuInRoles
        {
            get
            {
                if ((_SysMenuInRoles == null))
                {
                    _SysMenuInRoles = CreateObjectSet<SysMenuInRole>("SysMenuInRoles");
                }
                return _SysMenuInRoles;
            }
        }
        private ObjectSet<SysMenuInRole> _SysMenuInRoles;
    
        /// <summary>
        /// There are no comments for SysMessages in the schema.
        /// </summary>
        public ObjectSet<SysMessage> SysMessages
        {
            get
            {
                if ((_SysMessages == null))
                {
                    _SysMessages = CreateObjectSet<SysMessage>("SysMessages");
                }
                return _SysMessages;
            }
        }
        private ObjectSet<SysMessage> _SysMessages;
    
        /// <summary>
        /// There are no comments for SysNews in the schema.
        /// </summary>
        public ObjectSet<SysNew> SysNews
        {
            get
            {
                if ((_SysNews == null))
                {
                    _SysNews = CreateObjectSet<SysNew>("SysNews");
                }
                return _SysNews;
            }
        }
        private ObjectSet<SysNew> _SysNews;
    
        /// <summary>
        /// There are no comments for SysOnlines in the schema.
        /// </summary>
        public ObjectSet<SysOnline> SysOnlines
        {
            get
            {
                if ((_SysOnlines == null))
                {
                    _SysOnlines = CreateObjectSet<SysOnline>("SysOnlines");
                }
                return _SysOnlines;
            }
        }
        private ObjectSet<SysOnline> _SysOnlines;
    
        /// <summary>
        /// There are no comments for SysRoles in the schema.
        /// </summary>
        public ObjectSet<SysRole> SysRoles
        {
            get
            {
                if ((_SysRoles == null))
                {
                    _SysRoles = CreateObjectSet<SysRole>("SysRoles");
                }
                return _SysRoles;
            }
        }
        private ObjectSet<SysRole> _SysRoles;
    
        /// <summary>
        /// There are no comments for SysSettings in the schema.
        /// </summary>
        public ObjectSet<SysSetting> SysSettings
        {
            get
            {
                if ((_SysSettings == null))
                {
                    _SysSettings = CreateObjectSet<SysSetting>("SysSettings");
                }
                return _SysSettings;
            }
        }
        private ObjectSet<SysSetting> _SysSettings;
    
        /// <summary>
        /// There are no comments for SysTables in the schema.
        /// </summary>
        public ObjectSet<SysTable> SysTables
        {
            get
            {
                if ((_SysTables == null))
                {
                    _SysTables = CreateObjectSet<SysTable>("SysTables");
                }
                return _SysTables;
            }
        }
        private ObjectSet<SysTable> _SysTables;
    
        /// <summary>
        /// There are no comments for SysTableColumns in the schema.
        /// </summary>
        public ObjectSet<SysTableColumn> SysTableColumns
        {
            get
            {
                if ((_SysTableColumns == null))
                {
                    _SysTableColumns = CreateObjectSet<SysTableColumn>("SysTableColumns");
                }
                return _SysTableColumns;
            }
        }
        private ObjectSet<SysTableColumn> _SysTableColumns;
    
        /// <summary>
        /// There are no comments for SysUsers in the schema.
        /// </summary>
        public ObjectSet<SysUser> SysUsers
        {
            get
            {
                if ((_SysUsers == null))
                {
                    // Queries through this set run against the store only when enumerated.
                    // Building the ObjectSet itself does not touch the database.
                    _SysUsers = CreateObjectSet<SysUser>("SysUsers");
                }
                return _SysUsers;
            }
        }
        private ObjectSet<SysUser> _SysUsers;
    
        /// <summary>
        /// There are no comments for SysUserInRoles in the schema.
        /// </summary>
        public ObjectSet<SysUserInRole> SysUserInRoles
        {
            get
            {
                if ((_SysUserInRoles == null))
                {
                    _SysUserInRoles = CreateObjectSet<SysUserInRole>("SysUserInRoles");
                }
                return _SysUserInRoles;
            }
        }
        private ObjectSet<SysUserInRole> _SysUserInRoles;
    
        /// <summary>
        /// There are no comments for SysUserLogs in the schema.
        /// </summary>
        public ObjectSet<SysUserLog> SysUserLogs
        {
            get
            {
                if ((_SysUserLogs == null))
                {
                    _SysUserLogs = CreateObjectSet<SysUserLog>("SysUserLogs");
                }
                return _SysUserLogs;
            }
        }
        private ObjectSet<SysUserLog> _SysUserLogs;
    
        /// <summary>
        /// There are no comments for SysValidatorConfigs in the schema.
        /// </summary>
        public ObjectSet<SysValidatorConfig> SysValidatorConfigs
        {
            get
            {
                if ((_SysValidatorConfigs == null))
                {
                    _SysValidatorConfigs = CreateObjectSet<SysValidatorConfig>("SysValidatorConfigs");
                }
                return _SysValidatorConfigs;
            }
        }
        private ObjectSet<SysValidatorConfig> _SysValidatorConfigs;
    
        /// <summary>
        /// There are no comments for SysValidatorEntities in the schema.
        /// </summary>
        public ObjectSet<SysValidatorEntity> SysValidatorEntities
        {
            // "SysValidatorEntities" is an ordinary set name in the container even though it
            // contains the word Entities. It has nothing to do with the container name
            // "GWOAEntities".
            get
            {
                if ((_SysValidatorEntities == null))
                {
                    _SysValidatorEntities = CreateObjectSet<SysValidatorEntity>("SysValidatorEntities");
                }
                return _SysValidatorEntities;
            }
        }
        private ObjectSet<SysValidatorEntity> _SysValidatorEntities;
    
        /// <summary>
        /// There are no comments for FlowViews in the schema.
        /// </summary>
        public ObjectSet<FlowView> FlowViews
        {
            get
            {
                if ((_FlowViews == null))
                {
                    _FlowViews = CreateObjectSet<FlowView>("FlowViews");
                }
                return _FlowViews;
            }
        }
        private ObjectSet<FlowView> _FlowViews;

        /// <summary>
        /// There are no comments for v_SysClassCode in the schema.
        /// </summary>
        public ObjectSet<v_SysClassCode> v_SysClassCode
        {
            // From here the property, its type and its set name all share the same v_ spelling,
            // and the getter uses the same pattern as the sets above. The literal "v_SysClassCode"
            // must match the container's set name exactly, as written, with no plural added.
            get
            {
                if ((_v_SysClassCode == null))
                {
                    // Because the property and the entity type have the same name, only the
                    // generic argument names the type, while the string names the set. Both happen
                    // to read v_SysClassCode here.
                    _v_SysClassCode = CreateObjectSet<v_SysClassCode>("v_SysClassCode");
                }
                return _v_SysClassCode;
            }
        }
        private ObjectSet<v_SysClassCode> _v_SysClassCode;
    
        /// <summary>
        /// There are no comments for v_SysErrorLog in the schema.
        /// </summary>
        public ObjectSet<v_SysErrorLog> v_SysErrorLog
        {
            get
            {
                if ((_v_SysErrorLog == null))
                {
                    _v_SysErrorLog = CreateObjectSet<v_SysErrorLog>("v_SysErrorLog");
                }
                return _v_SysErrorLog;
            }
        }
        private ObjectSet<v_SysErrorLog> _v_SysErrorLog;
    
        /// <summary>
        /// There are no comments for v_SysMessage in the schema.
        /// </summary>
        public ObjectSet<v_SysMessage> v_SysMessage
        {
            get
            {
                if ((_v_SysMessage == null))
                {
                    _v_SysMessage = CreateObjectSet<v_SysMessage>("v_SysMessage");
                }
                return _v_SysMessage;
            }
        }
        private ObjectSet<v_SysMessage> _v_SysMessage;
    
        /// <summary>
        /// There are no comments for v_SysTableColumn in the schema.
        /// </summary>
        public ObjectSet<v_SysTableColumn> v_SysTableColumn
        {
            get
            {
                if ((_v_SysTableColumn == null))
                {
                    _v_SysTableColumn = CreateObjectSet<v_SysTableColumn>("v_SysTableColumn");
                }
                return _v_SysTableColumn;
            }
        }
        private ObjectSet<v_SysTableColumn> _v_SysTableColumn;
    
        /// <summary>
        /// There are no comments for v_SysUserInMenu in the schema.
        /// </summary>
        public ObjectSet<v_SysUserInMenu> v_SysUserInMenu
        {
            get
            {
                if ((_v_SysUserInMenu == null))
                {
                    _v_SysUserInMenu = CreateObjectSet<v_SysUserInMenu>("v_SysUserInMenu");
                }
                return _v_SysUserInMenu;
            }
        }
        private ObjectSet<v_SysUserInMenu> _v_SysUserInMenu;
    
        /// <summary>
        /// There are no comments for v_SysUserLog in the schema.
        /// </summary>
        public ObjectSet<v_SysUserLog> v_SysUserLog
        {
            get
            {
                if ((_v_SysUserLog == null))
                {
                    _v_SysUserLog = CreateObjectSet<v_SysUserLog>("v_SysUserLog");
                }
                return _v_SysUserLog;
            }
        }
        private ObjectSet<v_SysUserLog> _v_SysUserLog;
    
        /// <summary>
        /// There are no comments for v_SysUserMail in the schema.
        /// </summary>
        public ObjectSet<v_SysUserMail> v_SysUserMail
        {
            get
            {
                if ((_v_SysUserMail == null))
                {
                    _v_SysUserMail = CreateObjectSet<v_SysUserMail>("v_SysUserMail");
                }
                return _v_SysUserMail;
            }
        }
        private ObjectSet<v_SysUserMail> _v_SysUserMail;
    
        /// <summary>
        /// There are no comments for v_SysUserOnline in the schema.
        /// </summary>
        public ObjectSet<v_SysUserOnline> v_SysUserOnline
        {
            get
            {
                if ((_v_SysUserOnline == null))
                {
                    _v_SysUserOnline = CreateObjectSet<v_SysUserOnline>("v_SysUserOnline");
                }
                return _v_SysUserOnline;
            }
        }
        private ObjectSet<v_SysUserOnline> _v_SysUserOnline;
    
        /// <summary>
        /// There are no comments for v_SysUserRole in the schema.
        /// </summary>
        public ObjectSet<v_SysUserRole> v_SysUserRole
        {
            get
            {
                if ((_v_SysUserRole == null))
                {
                    // v_SysUserRole follows the same rules. It is cached once per context, and the
                    // literal is resolved against the default container given in the constructors.
                    _v_SysUserRole = CreateObjectSet<v_SysUserRole>("v_SysUserRole");
                }
                return _v_SysUserRole;
            }
        }
        private ObjectSet<v_SysUserRole> _v_SysUserRole;

        /// <summary>
        /// There are no comments for FlowNodeDefineDepartments in the schema.
        /// </summary>
        public ObjectSet<FlowNodeDefineDepartment> FlowNodeDefineDepartments
        {
            get
            {
                if ((_FlowNodeDefineDepartments == null))
                {
                    // Sets listed after the v_ group behave the same as the earlier ones. Their
                    // position in the class has no effect on mapping or on load order, since each
                    // set is created only when its property is first read.
                    _FlowNodeDefineDepartments = CreateObjectSet<FlowNodeDefineDepartment>("FlowNodeDefineDepartments");
                }
                return _FlowNodeDefineDepartments;
            }
        }
        private ObjectSet<FlowNodeDefineDepartment> _FlowNodeDefineDepartments;
    
        /// <summary>
        /// There are no comments for FlowNodeDefines in the schema.
        /// </summary>
        public ObjectSet<FlowNodeDefine> FlowNodeDefines
        {
            get
            {
                if ((_FlowNodeDefines == null))
                {
                    _FlowNodeDefines = CreateObjectSet<FlowNodeDefine>("FlowNodeDefines");
                }
                return _FlowNodeDefines;
            }
        }
        private ObjectSet<FlowNodeDefine> _FlowNodeDefines;
    
        /// <summary>
        /// There are no comments for SysLanguages in the schema.
        /// </summary>
        public ObjectSet<SysLanguage> SysLanguages
        {
            get
            {
                if ((_SysLanguages == null))
                {
                    _SysLanguages = CreateObjectSet<SysLanguage>("SysLanguages");
                }
                return _SysLanguages;
            }
        }
        private ObjectSet<SysLanguage> _SysLanguages;
    
        /// <summary>
        /// There are no comments for SysLanguageWords in the schema.
        /// </summary>
        public ObjectSet<SysLanguageWord> SysLanguageWords
        {
            get
            {
                if ((_SysLanguageWords == null))
                {
                    _SysLanguageWords = CreateObjectSet<SysLanguageWord>("SysLanguageWords");
                }
                return _SysLanguageWords;
            }
        }
        private ObjectSet<SysLanguageWord> _SysLanguageWords;
    
        /// <summary>
        /// There are no comments for SysLanguageWordItems in the schema.
        /// </summary>
        public ObjectSet<SysLanguageWordItem> SysLanguageWordItems
        {
            get
            {
                if ((_SysLanguageWordItems == null))
                {
                    _SysLanguageWordItems = CreateObjectSet<SysLanguageWordItem>("SysLanguageWordItems");
                }
                return _SysLanguageWordItems;
            }
        }
        private ObjectSet<SysLanguageWordItem> _SysLanguageWordItems;
    
        /// <summary>
        /// There are no comments for SysMailHistories in the schema.
        /// </summary>
        public ObjectSet<SysMailHistory> SysMailHistories
        {
            get
            {
                if ((_SysMailHistories == null))
                {
                    _SysMailHistories = CreateObjectSet<SysMailHistory>("SysMailHistories");
                }
                return _SysMailHistories;
            }
        }
        private ObjectSet<SysMailHistory> _SysMailHistories;
    
        /// <summary>
        /// There are no comments for SysSpaces in the schema.
        /// </summary>
        public ObjectSet<SysSpace> SysSpaces
        {
            get
            {
                if ((_SysSpaces == null))
                {
                    _SysSpaces = CreateObjectSet<SysSpace>("SysSpaces");
                }
                return _SysSpaces;
            }
        }
        private ObjectSet<SysSpace> _SysSpaces;
    
        /// <summary>
        /// There are no comments for SysMailBlackLists in the schema.
        /// </summary>
        public ObjectSet<SysMailBlackList> SysMailBlackLists
        {
            get
            {
                if ((_SysMailBlackLists == null))
                {
                    _SysMailBlackLists = CreateObjectSet<SysMailBlackList>("SysMailBlackLists");
                }
                return _SysMailBlackLists;
            }
        }
        private ObjectSet<SysMailBlackList> _SysMailBlackLists;
    
        /// <summary>
        /// There are no comments for SysMailFailedHistories in the schema.
        /// </summary>
        public ObjectSet<SysMailFailedHistory> SysMailFailedHistories
        {
            get
            {
                if ((_SysMailFailedHistories == null))
                {
                    // "SysMailFailedHistories" must match the model's set name. The type
                    // SysMailFailedHistory differs from it only by the plural, and that difference
                    // comes from the model, not from code.
                    _SysMailFailedHistories = CreateObjectSet<SysMailFailedHistory>("SysMailFailedHistories");
                }
                return _SysMailFailedHistories;
            }
        }
        private ObjectSet<SysMailFailedHistory> _SysMailFailedHistories;

        #endregion
        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Flows EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlows(Flow flow)
        {
            // AddObject puts the flow into the Added state in this context only. Nothing reaches
            // the database until SaveChanges runs on this same context. A null argument makes
            // AddObject throw ArgumentNullException. An object already tracked by another context
            // also cannot be added here without first being detached there.
            base.AddObject("Flows", flow);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowDefines EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowDefines(FlowDefine flowDefine)
        {
            // This has the same effect as FlowDefines.Add(flowDefine). The set name string must
            // match the one used in the FlowDefines getter. If the two drift apart, the add and
            // the query address different sets, or the add throws.
            base.AddObject("FlowDefines", flowDefine);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowGroups EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowGroups(FlowGroup flowGroup)
        {
            // Adding an object also adds any related objects reachable from it that are not yet
            // tracked. Those go in as Added and become inserts at SaveChanges.
            base.AddObject("FlowGroups", flowGroup);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowNextNodeDefines EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowNextNodeDefines(FlowNextNodeDefine flowNextNodeDefine)
        {
            base.AddObject("FlowNextNodeDefines", flowNextNodeDefine);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowNodes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowNodes(FlowNode flowNode)
        {
            // Adding the same FlowNode instance twice in one context throws, because the state
            // manager already tracks it. A second, distinct object with the same key is only
            // caught at SaveChanges, or by the store.
            base.AddObject("FlowNodes", flowNode);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowNodeDefineUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowNodeDefineUsers(FlowNodeDefineUser flowNodeDefineUser)
        {
            base.AddObject("FlowNodeDefineUsers", flowNodeDefineUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteContents EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteContents(SiteContent siteContent)
        {
            base.AddObject("SiteContents", siteContent);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteGuestbooks EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteGuestbooks(SiteGuestbook siteGuestbook)
        {
            base.AddObject("SiteGuestbooks", siteGuestbook);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteMenus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteMenus(SiteMenu siteMenu)
        {
            base.AddObject("SiteMenus", siteMenu);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteNews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteNews(SiteNew siteNew)
        {
            // The argument type is SiteNew and the set is "SiteNews". The string, not the
            // parameter type, picks the set. The type must still belong to that set, or AddObject
            // throws.
            base.AddObject("SiteNews", siteNew);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteNewsAttachments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteNewsAttachments(SiteNewsAttachment siteNewsAttachment)
        {
            base.AddObject("SiteNewsAttachments", siteNewsAttachment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteNewsCategories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteNewsCategories(SiteNewsCategory siteNewsCategory)
        {
            base.AddObject("SiteNewsCategories", siteNewsCategory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteVotes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteVotes(SiteVote siteVote)
        {
            base.AddObject("SiteVotes", siteVote);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteVoteDetails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteVoteDetails(SiteVoteDetail siteVoteDetail)
        {
            base.AddObject("SiteVoteDetails", siteVoteDetail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SiteVoteItems EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSiteVoteItems(SiteVoteItem siteVoteItem)
        {
            base.AddObject("SiteVoteItems", siteVoteItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysClassCodes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysClassCodes(SysClassCode sysClassCode)
        {
            base.AddObject("SysClassCodes", sysClassCode);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysDepartments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysDepartments(SysDepartment sysDepartment)
        {
            base.AddObject("SysDepartments", sysDepartment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysErrorLogs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysErrorLogs(SysErrorLog sysErrorLog)
        {
            // An error log added here stays pending like any other Added object. If SaveChanges on
            // this context later fails for some other reason, this entry is not written either.
            base.AddObject("SysErrorLogs", sysErrorLog);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMails EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMails(SysMail sysMail)
        {
            base.AddObject("SysMails", sysMail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMailFiles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMailFiles(SysMailFile sysMailFile)
        {
            base.AddObject("SysMailFiles", sysMailFile);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMailUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMailUsers(SysMailUser sysMailUser)
        {
            base.AddObject("SysMailUsers", sysMailUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMainCodes EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMainCodes(SysMainCode sysMainCode)
        {
            base.AddObject("SysMainCodes", sysMainCode);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMenus EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMenus(SysMenu sysMenu)
        {
            base.AddObject("SysMenus", sysMenu);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMenuInRoles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMenuInRoles(SysMenuInRole sysMenuInRole)
        {
            base.AddObject("SysMenuInRoles", sysMenuInRole);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMessages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMessages(SysMessage sysMessage)
        {
            base.AddObject("SysMessages", sysMessage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysNews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysNews(SysNew sysNew)
        {
            base.AddObject("SysNews", sysNew);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysOnlines EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysOnlines(SysOnline sysOnline)
        {
            base.AddObject("SysOnlines", sysOnline);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysRoles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysRoles(SysRole sysRole)
        {
            base.AddObject("SysRoles", sysRole);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysSettings EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysSettings(SysSetting sysSetting)
        {
            base.AddObject("SysSettings", sysSetting);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysTables EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysTables(SysTable sysTable)
        {
            base.AddObject("SysTables", sysTable);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysTableColumns EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysTableColumns(SysTableColumn sysTableColumn)
        {
            base.AddObject("SysTableColumns", sysTableColumn);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysUsers EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysUsers(SysUser sysUser)
        {
            // For SysUsers, any key or required values the store does not generate must be set
            // before SaveChanges. AddObject does not check them; the insert does.
            base.AddObject("SysUsers", sysUser);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysUserInRoles EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysUserInRoles(SysUserInRole sysUserInRole)
        {
            base.AddObject("SysUserInRoles", sysUserInRole);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysUserLogs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysUserLogs(SysUserLog sysUserLog)
        {
            base.AddObject("SysUserLogs", sysUserLog);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysValidatorConfigs EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysValidatorConfigs(SysValidatorConfig sysValidatorConfig)
        {
            base.AddObject("SysValidatorConfigs", sysValidatorConfig);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysValidatorEntities EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysValidatorEntities(SysValidatorEntity sysValidatorEntity)
        {
            base.AddObject("SysValidatorEntities", sysValidatorEntity);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowViews EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowViews(FlowView flowView)
        {
            base.AddObject("FlowViews", flowView);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysClassCode EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysClassCode(v_SysClassCode v_SysClassCode)
        {
            // The set name string is "v_SysClassCode" without a plural, matching the property of
            // the same name. AddObject resolves it against the default container exactly as for
            // the other sets.
            base.AddObject("v_SysClassCode", v_SysClassCode);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysErrorLog EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysErrorLog(v_SysErrorLog v_SysErrorLog)
        {
            // Like every AddTo method, this only marks the object as Added. Whether SaveChanges
            // can turn it into a store insert depends on how the model maps the "v_SysErrorLog"
            // set.
            base.AddObject("v_SysErrorLog", v_SysErrorLog);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysMessage EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysMessage(v_SysMessage v_SysMessage)
        {
            base.AddObject("v_SysMessage", v_SysMessage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysTableColumn EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysTableColumn(v_SysTableColumn v_SysTableColumn)
        {
            base.AddObject("v_SysTableColumn", v_SysTableColumn);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysUserInMenu EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysUserInMenu(v_SysUserInMenu v_SysUserInMenu)
        {
            base.AddObject("v_SysUserInMenu", v_SysUserInMenu);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysUserLog EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysUserLog(v_SysUserLog v_SysUserLog)
        {
            base.AddObject("v_SysUserLog", v_SysUserLog);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysUserMail EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysUserMail(v_SysUserMail v_SysUserMail)
        {
            base.AddObject("v_SysUserMail", v_SysUserMail);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysUserOnline EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysUserOnline(v_SysUserOnline v_SysUserOnline)
        {
            base.AddObject("v_SysUserOnline", v_SysUserOnline);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the v_SysUserRole EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddTov_SysUserRole(v_SysUserRole v_SysUserRole)
        {
            base.AddObject("v_SysUserRole", v_SysUserRole);
        }

        /// <summary>
        /// Deprecated Method for adding a new object to the FlowNodeDefineDepartments EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowNodeDefineDepartments(FlowNodeDefineDepartment flowNodeDefineDepartment)
        {
            // This string must match the FlowNodeDefineDepartments getter, as for every other
            // AddTo and getter pair in this class.
            base.AddObject("FlowNodeDefineDepartments", flowNodeDefineDepartment);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the FlowNodeDefines EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToFlowNodeDefines(FlowNodeDefine flowNodeDefine)
        {
            base.AddObject("FlowNodeDefines", flowNodeDefine);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysLanguages EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysLanguages(SysLanguage sysLanguage)
        {
            base.AddObject("SysLanguages", sysLanguage);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysLanguageWords EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysLanguageWords(SysLanguageWord sysLanguageWord)
        {
            base.AddObject("SysLanguageWords", sysLanguageWord);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysLanguageWordItems EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysLanguageWordItems(SysLanguageWordItem sysLanguageWordItem)
        {
            base.AddObject("SysLanguageWordItems", sysLanguageWordItem);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMailHistories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMailHistories(SysMailHistory sysMailHistory)
        {
            base.AddObject("SysMailHistories", sysMailHistory);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysSpaces EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysSpaces(SysSpace sysSpace)
        {
            base.AddObject("SysSpaces", sysSpace);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMailBlackLists EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMailBlackLists(SysMailBlackList sysMailBlackList)
        {
            base.AddObject("SysMailBlackLists", sysMailBlackList);
        }
    
        /// <summary>
        /// Deprecated Method for adding a new object to the SysMailFailedHistories EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToSysMailFailedHistories(SysMailFailedHistory sysMailFailedHistory)
        {
            // This is the last AddTo method. Each set in the ObjectSet region has exactly one
            // matching AddTo method with the same set name string. A new set needs both a getter
            // and, if wanted, an AddTo method using the same literal.
            base.AddObject("SysMailFailedHistories", sysMailFailedHistory);
        }

        #endregion
    }
}
