-- ElneVel 示例数据：登录账户 demo，密码 123456，支付密码 654321
INSERT INTO Users (UserName, PWD, RealName, AgentType, Statu) VALUES ('agent', 'E10ADC3949BA59ABBE56E057F20F883E', N'上级代理', N'代理商', 1)
GO
INSERT INTO Users (UserName, PWD, RealName, IDCard, Mobile, Email, TaoBao, QQ, Youa, ParentUID, Refresh, TitleKey, Statu, AgentType, Ask, Answer, PingJia, PayPwd, Alarm)
VALUES ('demo', 'E10ADC3949BA59ABBE56E057F20F883E', N'张三', '11010519491231002X', '13800138000', 'demo@example.com', 'demo_tb', '10001', 'demo_youa', 1, 10, N'自动充值', 1, N'普通会员', N'我的出生地（拼音）？', N'beijing', N'好评，欢迎再来！', 'C33367701511B4F6020EC61DED352059', 1)
GO
INSERT INTO ProductClass (ClassName) VALUES (N'游戏点卡')
GO
INSERT INTO ProductGame (BusiId, ClassId, prodName, Cost, Price, FinalPrice, AgentPrice, LimitNum, Statu, ProdType)
VALUES ('1001', 1, N'魔兽世界点卡30元', 27.5, 30, 29, 28, 10, N'正常', N'点卡')
GO
