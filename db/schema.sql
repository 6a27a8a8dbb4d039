-- MariaDB 数据库结构(原为 SQL Server)。需以 lower_case_table_names=1 启动：页面里既写 Dd_User 也写 dd_user。
-- 标志列为 INT(MySqlConnector 把 TINYINT(1) 读成 bool)，置顶列 PutTop 为 bool。

create table dd_user (
  User_ID int auto_increment primary key,
  User_BlogName nvarchar(50) not null default '',
  User_Email nvarchar(50) not null default '',
  User_HeadPhoto nvarchar(200) not null default '',
  User_Guid varchar(50) not null default (lower(hex(random_bytes(16)))),
  User_isSet int not null default 0,
  User_ActivCondition int not null default 0,
  User_Delete int not null default 0,
  User_Datetime datetime not null default current_timestamp
) default charset=utf8mb4;

create table dd_admin (
  Admin_ID int auto_increment primary key,
  Admin_name char(12) not null,
  Admin_Pwd varchar(50) not null
) default charset=utf8mb4;

create table dd_text (
  Text_ID int auto_increment primary key,
  User_ID int not null,
  Text_Title nvarchar(100) not null default '',
  Text_Content text,
  Text_Tag varchar(100) not null default '',
  Text_OriginId int not null default 0,
  Text_Fever int not null default 0,
  Text_Delete int not null default 0,
  Text_Datetime datetime not null default current_timestamp
) default charset=utf8mb4;

create table dd_picture (
  Picture_ID int auto_increment primary key,
  User_ID int not null,
  Picture_Address nvarchar(1000) not null default '',
  Picture_Discription nvarchar(1000) not null default '',
  Picture_Tag varchar(100) not null default '',
  Picture_PublishMode int not null default 1,
  Picture_PutTop bool not null default false,
  Picture_Fever int not null default 0,
  Picture_OriginId int not null default 0,
  Picture_Guid varchar(50) not null default '',
  Picture_Datetime datetime not null default current_timestamp,
  Picture_UpDatetime datetime not null default current_timestamp,
  Picture_Verify int default 0,
  Picture_Lock int not null default 0,
  Picture_State int not null default 0,
  Picture_Delete int not null default 0,
  Picture_Count int not null default 0,
  Picture_Order int not null default 1
) default charset=utf8mb4;

create table dd_music (
  Music_ID int auto_increment primary key,
  User_ID int not null,
  Music_Address nvarchar(500) not null default '',
  Music_Description nvarchar(1000) not null default '',
  Music_Tag varchar(100) not null default '',
  Music_OriginId int not null default 0,
  Music_Fever int not null default 0,
  Music_Datetime datetime not null default current_timestamp,
  Music_UpDatetime datetime not null default current_timestamp,
  Music_Verify int not null default 0,
  Music_Lock int not null default 0,
  Music_State int not null default 0,
  Music_Delete int not null default 0,
  Music_Count int not null default 0,
  Music_Order int not null default 2
) default charset=utf8mb4;

create table dd_video (
  Video_ID int auto_increment primary key,
  User_ID int not null,
  Video_Address nvarchar(100) not null default '',
  Video_Radiourl nvarchar(150) not null default '',
  Video_Imageurl nvarchar(150) not null default '',
  Video_Description nvarchar(1000) not null default '',
  Video_Tag varchar(100) not null default '',
  Video_Fever int not null default 0,
  Video_OriginId int not null default 0,
  Video_Guid varchar(50) not null default '',
  Video_Order int not null default 4,
  Video_PublishMode int not null default 1,
  Video_PutTop bool not null default false,
  Video_Datetime datetime not null default current_timestamp,
  Video_UpDatetime datetime not null default current_timestamp,
  Video_Verify int not null default 0,
  Video_Delete int not null default 0
) default charset=utf8mb4;

create table dd_link (
  Link_ID int auto_increment primary key,
  User_ID int not null,
  Link_Address nvarchar(200) not null default '',
  Link_Verify int not null default 0,
  Link_Delete int not null default 0,
  Link_Datetime datetime not null default current_timestamp
) default charset=utf8mb4;

create table dd_like (
  Like_ID int auto_increment primary key,
  Like_UserID int not null,
  Like_Type int not null default 0,
  Like_Verify int not null default 0,
  Like_Delete int not null default 0,
  Like_Datetime datetime not null default current_timestamp
) default charset=utf8mb4;

create table dd_reply (
  Reply_ID int auto_increment primary key,
  Reply_UserID int not null,
  Reply_Type int not null default 0,
  Reply_Content nvarchar(1000) not null default '',
  Reply_Verify int default 0,
  Reply_Delete int not null default 0,
  Reply_Datetime datetime not null default current_timestamp
) default charset=utf8mb4;

create table dd_suggest (
  Suggest_ID int auto_increment primary key,
  User_ID int not null,
  Suggest_Content nvarchar(1000) not null default '',
  Suggest_Guid varchar(50) not null default '',
  Suggest_Datetime datetime not null default current_timestamp,
  Suggest_UpDatetime datetime not null default current_timestamp,
  Suggest_Verify int not null default 0,
  Suggest_Lock int not null default 0,
  Suggest_State int not null default 0,
  Suggest_Delete int not null default 0,
  Suggest_Count int not null default 0
) default charset=utf8mb4;

create table dd_reprint (
  Reprint_ID int auto_increment primary key,
  Reprint_ArticleID int not null,
  Reprint_CopyFrom int not null,
  Reprint_OriginID int not null,
  Reprint_UserID int not null,
  Reprint_Count int not null default 0,
  Reprint_Datetime datetime not null default current_timestamp,
  Reprint_Delete int not null default 0,
  Reprint_Guid varchar(50) not null default '',
  Reprint_Lock int not null default 0,
  Reprint_Order int not null default 0,
  Reprint_Remark nvarchar(200),
  Reprint_State int not null default 0,
  Reprint_type int not null default 0,
  Reprint_UpDatetime datetime not null default current_timestamp,
  Reprint_Verify int not null default 0
) default charset=utf8mb4;

-- 所有文字、图片、音乐、视频的标签、热度和作者
create view view_tables as
  select Text_Tag as Lable, Text_Fever as Fever, User_ID from dd_text
  union all select Picture_Tag, Picture_Fever, User_ID from dd_picture
  union all select Music_Tag, Music_Fever, User_ID from dd_music
  union all select Video_Tag, Video_Fever, User_ID from dd_video;
