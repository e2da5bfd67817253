namespace MySql.EntityFrameworkCore.Metadata { }
