/*
 * Declares the session data repository with two private helpers: a table definition and a schema
 * row whose Name is read from a "name" column. Also declares FileItem, a SQLite-net entity mapped
 * to the "sqlar" table, where each row describes one archived file.
 */
namespace Selronex.Toolkit.Data.Services
{
   using System;
   using System.Collections.Generic;
   using Selronex.Toolkit.Data.Services;
   using Selronex.Toolkit.DataLogger;
   using Selronex.Toolkit.DataLogger.Schema;
   using Selronex.Toolkit.DataLogger.Session;
   using Selronex.Toolkit.Plf.DeviceIdentifier;
   using FluentFTP;
   using SQLite;

   public class SessionDataRepository : ISessionDataRepository
   {
       private class TableDefinition
       {
           private readonly string source;

           private readonly string target;

           private readonly IEnumerable<string> errors;

           public string TableName { get; }
       }

       private class SchemaRow
       {
           private string name;

           /// <summary>
           /// Maps query result rows by their "name" column onto this property.
           /// </summary>
           [Column("name")]
           public string Name { get; set; }
       }
   }

   [Table("sqlar")]
   // SQLite archive entry
   public class FileItem
   {
       // Properties
       [PrimaryKey]
       public string Name { get; set; }

       public int Mode { get; set; }

       public DateTime MTime { get; set; }

       /// <summary>
       /// The size is stored under the column name "sz", not under the property name.
       /// </summary>
       [Column("sz")]
       public int Size { get; set; }

       /// <summary>
       /// The archived file's stored bytes.
       /// </summary>
       public byte[] Data { get; set; }
   }
}
