/*
 * Exposes an ASP.NET web service that looks up one customer by ID in the database named by the
 * "Northwind" connection string and returns that customer's fields as a string array. The
 * constructor builds one connection per service instance. Each search call opens that connection,
 * runs a parameterized query and copies the columns into fixed array slots. It then closes the
 * reader and the connection in a finally block.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Services;
namespace TechEDWS
{
    public class wsCustomers : System.Web.Services.WebService
    {
        /// <summary>
        /// Shared by the instance: it is created in the constructor and is opened and closed inside
        /// each SearchCustomers call.
        /// </summary>
        SqlConnection mySqlConnection = null ;
        SqlCommand mySqlCommand = null ;

        public wsCustomers()
        {
            InitializeComponent();

            try
            {
                // If no "Northwind" entry exists, the indexer yields null and reading
                // ConnectionString throws, which fails construction.
                string cs = System.Web.Configuration.WebConfigurationManager.ConnectionStrings["Northwind"].ConnectionString;
                mySqlConnection = new SqlConnection(cs) ;
            }
            catch ( Exception e )
            {
                throw e ;
            }
        }

        #region Component Designer generated code
        
        //Required by the Web Services Designer 
        private IContainer components = null;
                
        private void InitializeComponent()
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);        
        }
        
        #endregion

        [WebMethod]
        public int DummyInit()
        {
            // Does no database work and always returns 0.
            return 0;
        }
        [WebMethod]
        public string[] SearchCustomers( string strCustomerID)
        {
            // Eleven slots, one per selected column in query order; if no row matches, every slot
            // stays null.
            string[] aRes = new string[11];			
			string strSearchCustomerSQL = "select CustomerID, CompanyName, ContactName,  ContactTitle, Address, City, Region, PostalCode, Country, Phone, Fax from Customers where CustomerID = @CustomerID" ;
            SqlDataReader dr = null ;

            try
            {
                mySqlConnection.Open();
                mySqlCommand = new SqlCommand( strSearchCustomerSQL , mySqlConnection) ;
                mySqlCommand.CommandType = CommandType.Text ;
                // A null ID is sent as an empty string so the parameter always carries a value.
                mySqlCommand.Parameters.Add( new SqlParameter( "@CustomerID", strCustomerID == null ? string.Empty : strCustomerID ) ) ;
                dr = mySqlCommand.ExecuteReader();
                // Each row read overwrites the same slots, so if several rows match, the last one
                // read wins.
                while ( dr.Read() )
                {
                    aRes[0] = dr["CustomerID"].ToString();
                    aRes[1] = dr["CompanyName"].ToString();
                    aRes[2] = dr["ContactName"].ToString();
                    aRes[3] = dr["ContactTitle"].ToString();
                    aRes[4] = dr["Address"].ToString();
                    aRes[5] = dr["City"].ToString();
                    // A database NULL here, as in any column, becomes an empty string because
                    // DBNull.ToString returns empty.
                    aRes[6] = dr["Region"].ToString();
                    aRes[7] = dr["PostalCode"].ToString();
                    aRes[8] = dr["Country"].ToString();
                    aRes[9] = dr["Phone"].ToString();
                    aRes[10] = dr["Fax"].ToString();
                }
            }
            catch ( Exception e )
            {
                throw e ;
            }
            finally
            {
                if ( dr != null )
                    dr.Close();
                // The connection is closed after every call, so a later call on this instance can
                // open it again.
                if ( mySqlConnection.State == System.Data.ConnectionState.Open )
                    mySqlConnection.Close();
            }
            return aRes;
        }
    }
}
