-- What the program needs to start and be used: the administrator (user name admin, password admin123),
-- two roles, the menus of every admin page, the settings the code reads, the default space and one language.

insert into sysdepartment (id, parentid, name, sortno) values (1, null, '总部', 1);

insert into sysuser (id, departmentid, username, password, fullname, regtime, loginnumber)
values (1, 1, 'admin', 'F865B53623B121FD34EE5426C792E5C33AF8C227', '系统管理员', localtimestamp, 0);

insert into sysrole (id, rolename, memo, createtime) values
    (1, '系统管理员', '全部菜单', localtimestamp),
    (2, '普通用户', '办公菜单', localtimestamp);

insert into sysuserinrole (userid, roleid) values (1, 1);

-- MenuId: two characters for a top menu, longer under it; rows without a NavigateUrl and not shown are
-- permissions the code asks for by MenuId
insert into sysmenu (id, menuid, menuname, navigateurl, target, sortid, isvalidate, isshow) values
    (1,  '90',     '日常办公',         null,                        null, 1, true, true),
    (2,  '9001',   '收件箱',           '/Sys/SysMailList',          null, 1, true, true),
    (3,  '9002',   '写公文',           '/Sys/SysMailAdd',           null, 2, true, true),
    (4,  '9003',   '草稿箱',           '/Sys/SysMailDraft',         null, 3, true, true),
    (5,  '9004',   '已发公文',         '/Sys/SysMailSent',          null, 4, true, true),
    (6,  '9005',   '通知公告',         '/Sys/SysNewsList',          null, 5, true, true),
    (7,  '9006',   '短消息',           '/Sys/SysMessageList',       null, 6, true, true),
    (8,  '9007',   '修改密码',         '/Main/ChangePassword',      null, 7, true, true),
    (9,  '9008',   '全部公文',         '/Sys/SysMailSentAll',       null, 8, true, true),
    (10, '900640', '查看全部公文',     null,                        null, 9, true, false),
    (11, '91',     '网站管理',         null,                        null, 2, true, true),
    (12, '9101',   '单页内容',         '/Site/SiteContentList',     null, 1, true, true),
    (13, '9102',   '留言管理',         '/Site/SiteGuestbookList',   null, 2, true, true),
    (14, '9103',   '网站导航',         '/Site/SiteMenuList',        null, 3, true, true),
    (15, '9104',   '新闻管理',         '/Site/NewsList',            null, 4, true, true),
    (16, '9105',   '新闻分类',         '/Site/NewsCategoryList',    null, 5, true, true),
    (17, '9106',   '投票管理',         '/Site/VoteList',            null, 6, true, true),
    (18, '92',     '审批流程',         null,                        null, 3, true, true),
    (19, '9201',   '审批组',           '/Sys/FlowGroupList',        null, 1, true, true),
    (20, '9202',   '审批节点',         '/Sys/FlowNodeDefineList',   null, 2, true, true),
    (21, '9203',   '审批流程',         '/Sys/FlowDefineList',       null, 3, true, true),
    (22, '9204',   '流程走向',         '/Sys/FlowNextNodeDefineList', null, 4, true, true),
    (23, '99',     '系统管理',         null,                        null, 9, true, true),
    (24, '9901',   '系统首页',         '/Sys/Console',              null, 1, true, true),
    (25, '9902',   '菜单管理',         '/Sys/SysMenuList',          null, 2, true, true),
    (26, '9903',   '用户管理',         '/Sys/SysUserList',          null, 3, true, true),
    (27, '9904',   '角色管理',         '/Sys/SysRoleList',          null, 4, true, true),
    (28, '9905',   '部门管理',         '/Sys/SysDepartmentList',    null, 5, true, true),
    (29, '9906',   '系统设置',         '/Sys/SysSetting',           null, 6, true, true),
    (30, '9907',   '表单验证',         '/Sys/SysValidatorConfig',   null, 7, true, true),
    (31, '9908',   '代码管理',         '/Sys/SysMainCodeList',      null, 8, true, true),
    (32, '9909',   '数据表管理',       '/Sys/SysTableList',         null, 9, true, true),
    (33, '9910',   '在线用户',         '/Sys/SysUserOnlineList',    null, 10, true, true),
    (34, '9911',   '登录日志',         '/Sys/SysUserLogList',       null, 11, true, true),
    (35, '9912',   '错误日志',         '/Sys/SysErrorLogList',      null, 12, true, true),
    (36, '9913',   '公文附件',         '/Sys/SysMailFileList',      null, 13, true, true),
    (37, '9914',   '公文收件人',       '/Sys/SysMailUserList',      null, 14, true, true),
    (38, '9915',   '发信记录',         '/Sys/SysMailHistoryList',   null, 15, true, true),
    (39, '9916',   '语言',             '/Sys/SysLanguageList',      null, 16, true, true),
    (40, '9917',   '语言词条',         '/Sys/SysLanguageWordList',  null, 17, true, true),
    (41, '9918',   '空间管理',         '/Sys/SysSpaceList',         null, 18, true, true),
    (42, '9919',   '数据库备份',       '/Sys/Database',             null, 19, true, true),
    (43, '9920',   '系统升级',         '/Sys/Version',              null, 20, true, true),
    (44, '9921',   '清除缓存',         '/Sys/ClearAllCache',        null, 21, true, true),
    (45, '990002', '系统关闭时可登录', null,                        null, 22, true, false),
    (46, '99.view-all-vote', '查看全部投票', null,                  null, 23, true, false);

insert into sysmenuinrole (menuid, roleid) select id, 1 from sysmenu;
insert into sysmenuinrole (menuid, roleid) select id, 2 from sysmenu where menuid in ('90', '9001', '9002', '9003', '9004', '9005', '9006', '9007');

insert into syssetting (title, key, value) values
    ('系统是否开放', 'Sys_IsOpened', 'true'),
    ('是否记录错误日志', 'WriteErrorLog', 'true'),
    ('默认用户Id(大于0时匿名访问即为该用户)', 'DefaultUserId', '0'),
    ('重置密码时的默认密码', 'Sys_DefaultPassword', '123456'),
    ('登录是否使用极验验证', 'Sys_LoginGeet', 'false');

-- the rules ValidatorEntityFilter checks a guestbook message by (public and admin forms)
insert into sysvalidatorentity (entityname, remark) values ('SiteGuestbook', '留言');
insert into sysvalidatorconfig (entityname, fieldname, description, fieldtype, required, maxlength) values
    ('SiteGuestbook', 'Title', '标题', 'String', true, 100),
    ('SiteGuestbook', 'GuestName', '姓名', 'String', true, 50),
    ('SiteGuestbook', 'Content', '内容', 'String', true, null);

insert into syslanguage (id, name, remark, sortno, status) values (1, 'zh-cn', '简体中文', 1, true);

-- the words LanguageHelper.GetString asks for ("{category}-{name}"), with the code's default text in zh-cn
insert into syslanguageword (category, name, remark, contenttype, status) values
    ('common', 'confirm', '确定', 'string', true),
    ('common', 'loading', 'Loading.', 'string', true),
    ('sys', 'access-denied', '无权访问。', 'string', true),
    ('sys', 'data-error-retry', '数据错误，请重试', 'string', true),
    ('sys', 'edit-success', '编辑成功', 'string', true),
    ('sys', 'login-success', '登陆成功。', 'string', true),
    ('sys', 'no-common-query', '没有提供该表的通用查询', 'string', true),
    ('sys', 'page-fisrt', '首页', 'string', true),
    ('sys', 'page-last', '尾页', 'string', true),
    ('sys', 'page-next', '后一页', 'string', true),
    ('sys', 'page-previous', '前一页', 'string', true),
    ('sys', 'please-relogin', '请重新登陆。', 'string', true),
    ('sys', 'redirecting-tip', '页面正在自动跳转,如果您的浏览器长时间无响应, 请点击这里。', 'string', true),
    ('sys', 'reset-password-ok', '重设密码成功，新密码为{0}。', 'string', true),
    ('sys', 'total-count', '总记录', 'string', true),
    ('sys', 'total-page-count', '总页数', 'string', true),
    ('sys', 'user-has-login-other', '本用户已从其他地方登录。', 'string', true);
insert into syslanguageworditem (wordid, languageid, content) select id, 1, remark from syslanguageword;

insert into sysspace (id, domains, isdefault, lang, settings) values (1, 'localhost,127.0.0.1', true, 'zh-cn', '{}');

-- identities go on after the ids given here
select setval(pg_get_serial_sequence(t, 'id'), n)
from (values ('sysdepartment', 1), ('sysuser', 1), ('sysrole', 2), ('sysmenu', 46), ('syslanguage', 1), ('sysspace', 1)) v(t, n);
