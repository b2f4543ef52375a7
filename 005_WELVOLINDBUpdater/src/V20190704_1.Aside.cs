// Aside, out of the build: first-commit lines 34-36 of V20190704_1.cs (the three chained fwfw_where updates), replaced there by one CASE update that maps each row from its original value.
            sqlList.Add("UPDATE biz_rcy_sf_register_service SET fwfw_where = 1 WHERE fwfw_where = 0");
            sqlList.Add("UPDATE biz_rcy_sf_register_service SET fwfw_where = 2 WHERE fwfw_where = 1");
            sqlList.Add("UPDATE biz_rcy_sf_register_service SET fwfw_where = 1 WHERE fwfw_where > 1");
