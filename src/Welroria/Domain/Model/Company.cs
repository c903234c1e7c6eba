/*
 * A company entry as read from the company XML file: its name, connection string and database
 * kind.
 */
namespace Welroria.Domain.Model {
    public enum DatabaseType {
        MSSQL,
        MySQL
    }

    public class Company {
        public string CompanyName { get; set; }
        public string DBConnectionString { get; set; }
        public DatabaseType DBType { get; set; }
    }
}
