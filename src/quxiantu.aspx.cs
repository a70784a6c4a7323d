/*
 * On a button click, the page turns a fixed three-row table into a text payload and writes it to
 * txttest. Each date becomes an "MM-dd" label and each quantity a number, and both are joined into
 * bracketed lists. Those lists sit between "({" and "})" alongside the title fields. BindReport
 * opens the brackets, has JsTime fill both builders in one pass, then closes and embeds them.
 * Page_Load does nothing, so the payload exists only after Button1 is clicked.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data;
using System.Text;
using System.Data.SqlClient;

namespace quxiantu
{
    public partial class quxiantu : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            
        }

        //绑定报表
        private void BindReport()
        {
            // categories and Listdata are filled in the same loop, so the nth label always pairs
            // with the nth quantity.
            StringBuilder categories = new StringBuilder();//横轴
            StringBuilder Listdata = new StringBuilder(); //数据
            StringBuilder HIGdata = new StringBuilder(); //数据

            HIGdata.Append("({");
            HIGdata.Append("\"title\": \"采购物料趋势\",");
            HIGdata.Append("\"subtitle\": \"\",");
            HIGdata.Append("\"yunit\": \"支\",");

            categories.Append("[");
            Listdata.Append("[");
            DataTable dt = BindData();
            JsTime(dt, categories, Listdata);
            categories.Append("]");
            Listdata.Append("]");

            HIGdata.Append("\"categories\": "+ categories + ",");
            HIGdata.Append("\"data\": " + Listdata + ",");
            HIGdata.Append("})");
            this.txttest.Text = HIGdata.ToString();

        }

        private DataTable BindData()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("FArrivalDate");
            dt.Columns.Add("FReqQTY");

            dt.Rows.Add("2013-11-30 00:00:00.000","6000");
            dt.Rows.Add("2013-12-02 00:00:00.000", "500");
            dt.Rows.Add("2013-12-03 00:00:00.000", "1000");

            return dt;
        }

        /// <summary>
        /// Appends one quoted label to cInfo and one raw value to dInfo for each row, with a comma
        /// after every row but the last. An empty table appends nothing, giving "[]". For
        /// BindData's rows this yields "11-30","12-02","12-03" and 6000,500,1000.
        /// </summary>
        private void JsTime(DataTable dt, StringBuilder cInfo, StringBuilder dInfo)
        {
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Convert.ToDateTime parses with the current culture, and the year and time are
                // dropped. Dates in different years with the same month and day therefore produce
                // identical labels.
                string c = Convert.ToDateTime(dt.Rows[i]["FArrivalDate"]).ToString("MM-dd");
                // The quantity is appended unquoted, so it must already be numeric text to be read
                // as a number.
                string d = dt.Rows[i]["FReqQTY"].ToString();

                if (i == (dt.Rows.Count) - 1)
                {
                    cInfo.Append("\"" + c + "\"");
                    dInfo.Append(d);
                }
                else
                {
                    cInfo.Append("\""+ c + "\",");
                    dInfo.Append(d + ",");
                }
            }
        }

        /// <summary>
        /// Builds the chart text on the server first, then has the client run LoadHigChar() after
        /// the partial postback; LoadHigChar() reads txttest, so it must be filled before the
        /// script starts.
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            BindReport();
            ScriptManager.RegisterStartupScript(Button1, this.GetType(), "", "LoadHigChar()", true);
        }
    }
}
