-- 接口参数表: PosDBProc.GetInterfaceParam reads it, UpateInterfaceParam writes the token (VAL1) and its time (VAL2)
DROP TABLE IF EXISTS POS_INTERFACE;
CREATE TABLE POS_INTERFACE (
    ID integer PRIMARY KEY,
    NAME text,
    APPKEY text,
    APPSECRET text,
    URL text,
    VAL1 text,
    VAL2 text,
    VAL3 text,
    VAL4 text
);
-- 电子发票平台 (the stand-in in stubs/ listens at this URL)
INSERT INTO POS_INTERFACE (ID, NAME, APPKEY, APPSECRET, URL) VALUES (1, '电子发票', 'demo-appkey', 'demo-appsecret', 'http://127.0.0.1:18765/invoice');
