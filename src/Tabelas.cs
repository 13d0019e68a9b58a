/*
 * Builds the empty MANAGE table (username and encrypted password) and the CONFIG table (general
 * options and proxy settings). Callers add them to a DataSet before reading SmsWinConfig.xml, so
 * loaded values take these column types.
 */
using System;
using System.Data;

namespace SmsWin
{
    class Tabelas
    {
        public static DataTable MANAGE()
        {
            DataTable dt = new DataTable("MANAGE");
            dt.Columns.Add("USERNAME", typeof(string));
            dt.Columns.Add("PASSWORD", typeof(string));

            return dt;
        }
        public static DataTable CONFIG()
        {
            DataTable dt = new DataTable("CONFIG");
            dt.Columns.Add("GENERAL_SAVE_PASSWORD", typeof(Boolean));
            dt.Columns.Add("GENERAL_LOAD_OUTLOOK", typeof(Boolean));
            dt.Columns.Add("GENERAL_GMAIL_EMAIL", typeof(string));
            dt.Columns.Add("GENERAL_GMAIL_PASSWORD", typeof(string));
            dt.Columns.Add("GENERAL_LOAD_GMAIL", typeof(Boolean));

            dt.Columns.Add("PROXY_IP", typeof(string));
            // Although this column is typed int, ServiceSms reads it through ToString and
            // TryParse, so an empty value becomes port 0.
            dt.Columns.Add("PROXY_PORT", typeof(int));
            dt.Columns.Add("PROXY_USERNAME", typeof(string));
            dt.Columns.Add("PROXY_PASSWORD", typeof(string));

            return dt;
        }
    }
}
