using System;
using System.Collections.Generic;
using System.Data.Metadata.Edm;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using DaldeVex.Model;
using DaldeVex.Model.DatabaseFactory;
using Xunit;

// The database layer without SQL Server or EF4 at run time: the saved settings, the
// entity connection built from them, the SQL each admin call sends, and the embedded metadata
// and schema checked against the entity classes.
public class DatabaseLayerTests
{
    static readonly Assembly model = typeof(DaldeVexEntities).Assembly;

    static XElement resource(string name)
    {
        using (var stream = model.GetManifestResourceStream(name))
            return XElement.Load(stream);
    }

    static IEnumerable<XElement> all(XElement root, string name) => root.Descendants().Where(e => e.Name.LocalName == name);

    static string attr(XElement e, string name) => (string)e.Attribute(name);

    [Fact]
    public void SettingsRoundTripKeepsPasswordsOutOfTheFile()
    {
        string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
        string saved = SQLDatabase.settingsFile;
        SQLDatabase.settingsFile = file;
        try
        {
            SQLDatabase.writeSettings(new ConnectionSettings { serverName = @"HOST\SQLEXPRESS", integratedSecurity = false, userName = "sa",
                password = "s3cret!", IsRemoteEnabled = true, IsSqlUserEnabled = true, SqlUserName = "DaldeVex", SqlUserPassword = "pw2" });
            var read = new SQLDatabase().connectionSettings;
            Assert.Equal(new object[] { @"HOST\SQLEXPRESS", false, "sa", "s3cret!", true, true, "DaldeVex", "pw2" },
                new object[] { read.serverName, read.integratedSecurity, read.userName, read.password, read.IsRemoteEnabled, read.IsSqlUserEnabled, read.SqlUserName, read.SqlUserPassword });
            Assert.DoesNotContain("s3cret!", File.ReadAllText(file));
        }
        finally
        {
            SQLDatabase.settingsFile = saved;
            File.Delete(file);
        }
    }

    [Theory]
    [InlineData(true, "Data Source=HOST\\SQLEXPRESS;Initial Catalog=DaldeVex.2.5.3;Integrated Security=True;MultipleActiveResultSets=True")]
    [InlineData(false, "Data Source=HOST\\SQLEXPRESS;Initial Catalog=DaldeVex.2.5.3;Integrated Security=False;User ID=sa;Password=pw;MultipleActiveResultSets=True")]
    public void EntityConnectionComesFromTheSettings(bool integrated, string store)
    {
        var server = new SQLDatabase { connectionSettings = new ConnectionSettings { serverName = @"HOST\SQLEXPRESS", integratedSecurity = integrated, userName = "sa", password = "pw" } };
        var connection = server.getConnection("DaldeVexModel", "DaldeVex.2.5.3");
        Assert.Equal(@"HOST\SQLEXPRESS", connection.DataSource);
        Assert.Equal(new SqlConnectionStringBuilder(store).ConnectionString, connection.StoreConnection.ConnectionString);
        Assert.StartsWith("metadata=res://*/DaldeVexModel.csdl|res://*/DaldeVexModel.ssdl|res://*/DaldeVexModel.msl;provider=System.Data.SqlClient;", connection.ConnectionString);
    }

    [Theory]
    [InlineData("exists", "SELECT COUNT(*) FROM sys.databases WHERE name = @name", "@name=Dalde]Vex.1")]
    [InlineData("create", "CREATE DATABASE [Dalde]]Vex.1]", "")]
    [InlineData("delete", "ALTER DATABASE [Dalde]]Vex.1] SET SINGLE_USER WITH ROLLBACK IMMEDIATE; DROP DATABASE [Dalde]]Vex.1]", "")]
    [InlineData("backup", "BACKUP DATABASE @name TO DISK = @path WITH INIT, STATS = 10", "@name=Dalde]Vex.1;@path=C:\\b\\x'.bak")]
    [InlineData("restore", "FROM DISK = @path WITH REPLACE, STATS = 10; ALTER DATABASE [Dalde]]Vex.1] SET MULTI_USER", "@name=Dalde]Vex.1;@path=C:\\b\\x'.bak")]
    [InlineData("login", "EXEC (@sql)", "@login=Dalde]Vex.1;@password=C:\\b\\x'.bak;@enabled=True;@configurable=False")]
    [InlineData("user", "FOR LOGIN ' + QUOTENAME(@login)", "@login=Dalde]Vex.1;@user=C:\\b\\x'.bak")]
    public void AdminCallsSendNamesQuotedAndValuesAsParameters(string call, string text, string parameters)
    {
        string name = "Dalde]Vex.1", value = "C:\\b\\x'.bak";
        SqlCommand command = call == "exists" ? SQLDatabase.existsCommand(name)
            : call == "create" ? SQLDatabase.createCommand(name)
            : call == "delete" ? SQLDatabase.deleteCommand(name)
            : call == "backup" ? SQLDatabase.backupCommand(name, value)
            : call == "restore" ? SQLDatabase.restoreCommand(name, value)
            : call == "login" ? SQLDatabase.loginCommand(name, value, true, false)
            : SQLDatabase.databaseUserCommand(name, value);
        Assert.Contains(text, command.CommandText);
        Assert.DoesNotContain(value, command.CommandText);
        Assert.Equal(parameters, string.Join(";", command.Parameters.Cast<SqlParameter>().Select(p => p.ParameterName + "=" + p.Value)));
    }

    [Fact]
    public void ImportCopiesSharedColumnsAndFillsNewRequiredOnes()
    {
        var target = new[] { Tuple.Create("AccountID", false, "int"), Tuple.Create("Description", false, "nvarchar"),
            Tuple.Create("USBOnly", false, "bit"), Tuple.Create("MasterCode", true, "nvarchar"), Tuple.Create("Ambush", false, "nvarchar") };
        string text = SQLDatabase.importCommandText("DaldeVex.5.5.2", "Account", target, new HashSet<string>(StringComparer.OrdinalIgnoreCase) { "accountid", "Description" });
        Assert.Contains("INSERT INTO [dbo].[Account] ([AccountID], [Description], [USBOnly], [Ambush]) SELECT [AccountID], [Description], 0, N'' FROM [DaldeVex.5.5.2].[dbo].[Account];", text);
        Assert.Contains("SET IDENTITY_INSERT [dbo].[Account] ON;", text);
    }

    // The three metadata files name every entity set, type, key, property (type and nullability),
    // navigation property and association of the classes, and the function import.
    [Fact]
    public void MetadataMatchesTheEntityClasses()
    {
        XElement csdl = resource("DaldeVexModel.csdl"), ssdl = resource("DaldeVexModel.ssdl"), msl = resource("DaldeVexModel.msl");
        var sets = typeof(DaldeVexEntities).GetProperties().Where(p => p.PropertyType.IsGenericType && p.PropertyType.GetGenericTypeDefinition() == typeof(ObjectSet<>))
            .ToDictionary(p => p.PropertyType.GetGenericArguments()[0].Name, p => p.Name);
        Assert.Equal(30, sets.Count);
        Assert.Equal(sets.OrderBy(e => e.Key), all(csdl, "EntitySet").ToDictionary(e => attr(e, "EntityType").Substring("DaldeVexModel.".Length), e => attr(e, "Name")).OrderBy(e => e.Key));
        var rels = model.GetCustomAttributes<EdmRelationshipAttribute>().ToList();
        Assert.Equal(33, rels.Count);
        Assert.NotNull(model.GetCustomAttribute<EdmSchemaAttribute>());
        foreach (var type in model.GetTypes().Where(t => t.GetCustomAttribute<EdmEntityTypeAttribute>() != null))
        {
            var entity = all(csdl, "EntityType").Single(e => attr(e, "Name") == type.Name);
            var table = all(ssdl, "EntityType").Single(e => attr(e, "Name") == type.Name);
            var mapping = all(msl, "EntitySetMapping").Single(e => attr(e, "Name") == sets[type.Name]);
            var scalars = type.GetProperties().Select(p => new { p, a = p.GetCustomAttribute<EdmScalarPropertyAttribute>() }).Where(e => e.a != null).ToList();
            Assert.Equal(scalars.Select(e => e.p.Name).OrderBy(n => n), all(entity, "Property").Select(e => attr(e, "Name")).OrderBy(n => n));
            Assert.Equal(scalars.Where(e => e.a.EntityKeyProperty).Select(e => e.p.Name).OrderBy(n => n),
                entity.Elements().First(e => e.Name.LocalName == "Key").Elements().Select(e => attr(e, "Name")).OrderBy(n => n));
            foreach (var s in scalars)
            {
                var property = all(entity, "Property").Single(e => attr(e, "Name") == s.p.Name);
                var clr = Nullable.GetUnderlyingType(s.p.PropertyType) ?? s.p.PropertyType;
                Assert.Equal(clr == typeof(TimeSpan) ? "Time" : clr.Name, attr(property, "Type"));
                Assert.Equal(s.a.IsNullable, (bool)property.Attribute("Nullable"));
                Assert.Equal(s.a.IsNullable, (bool)all(table, "Property").Single(e => attr(e, "Name") == s.p.Name).Attribute("Nullable"));
                Assert.Single(all(mapping, "ScalarProperty"), e => attr(e, "Name") == s.p.Name && attr(e, "ColumnName") == s.p.Name);
            }
            foreach (var p in type.GetProperties())
            {
                var nav = p.GetCustomAttribute<EdmRelationshipNavigationPropertyAttribute>();
                if (nav == null)
                    continue;
                var element = all(entity, "NavigationProperty").Single(e => attr(e, "Name") == p.Name);
                Assert.Equal("DaldeVexModel." + nav.RelationshipName, attr(element, "Relationship"));
                Assert.Equal(nav.TargetRoleName, attr(element, "ToRole"));
                var rel = rels.Single(r => r.RelationshipName == nav.RelationshipName);
                var association = all(csdl, "Association").Single(e => attr(e, "Name") == nav.RelationshipName);
                var ends = association.Elements().Where(e => e.Name.LocalName == "End").ToList();
                Assert.Equal(new[] { rel.Role1Name, rel.Role2Name }, ends.Select(e => attr(e, "Role")));
                Assert.Equal(new[] { rel.Role1Type.Name, rel.Role2Type.Name }, ends.Select(e => attr(e, "Type").Substring("DaldeVexModel.".Length)));
                var target = nav.TargetRoleName == rel.Role1Name ? rel.Role1Multiplicity : rel.Role2Multiplicity;
                Assert.Equal(p.PropertyType.IsGenericType, target == RelationshipMultiplicity.Many);
                Assert.Equal(target.ToString(), ends.Select(e => attr(e, "Multiplicity")).ElementAt(nav.TargetRoleName == rel.Role1Name ? 0 : 1)
                    .Replace("0..1", "ZeroOrOne").Replace("1", "One").Replace("*", "Many"));
            }
        }
        Assert.Equal(33, all(csdl, "Association").Count());
        Assert.Equal(33, all(ssdl, "Association").Count());
        var import = typeof(DaldeVexEntities).GetMethod("makeLockProfiles").GetParameters().Select(p => p.Name.TrimStart('@'));
        Assert.Equal(import, all(csdl, "FunctionImport").Single().Elements().Select(e => attr(e, "Name")));
        Assert.Equal(import, all(ssdl, "Function").Single().Elements().Select(e => attr(e, "Name")));
        Assert.Equal("System.Data.SqlClient", attr(ssdl, "Provider"));
    }

    // The schema script creates the SSDL's tables and columns, each table after the ones it
    // refers to, and the makeLockProfiles procedure with the import's parameters.
    [Fact]
    public void SchemaScriptCreatesTheStoreModel()
    {
        XElement ssdl = resource("DaldeVexModel.ssdl");
        var batches = SQLDatabase.schemaBatches();
        var tables = SQLDatabase.schemaTables();
        Assert.Equal(all(ssdl, "EntitySet").Select(e => attr(e, "Name")).OrderBy(n => n), tables.OrderBy(n => n));
        foreach (var table in all(ssdl, "EntityType"))
        {
            string create = batches[0].Substring(batches[0].IndexOf("CREATE TABLE [dbo].[" + attr(table, "Name") + "]"));
            create = create.Substring(0, create.IndexOf(");"));
            foreach (var column in all(table, "Property"))
                Assert.Contains(string.Format("[{0}] {1}", attr(column, "Name"), attr(column, "Type").Replace("nvarchar", "nvarchar(" + (attr(column, "MaxLength") ?? "max") + ")").Replace("(max)(max)", "(max)")), create);
        }
        foreach (var association in all(ssdl, "Association"))
        {
            var roles = association.Elements().Where(e => e.Name.LocalName == "End").Select(e => attr(e, "Role")).ToList();
            Assert.True(tables.IndexOf(roles[0]) < tables.IndexOf(roles[1]), association.ToString());
            Assert.Contains("ADD CONSTRAINT [" + attr(association, "Name") + "] FOREIGN KEY", batches[0]);
        }
        Assert.StartsWith("CREATE PROCEDURE [dbo].[makeLockProfiles]", batches[1].Trim());
        foreach (var parameter in all(ssdl, "Function").Single().Elements())
            Assert.Contains("@" + attr(parameter, "Name") + " " + attr(parameter, "Type"), batches[1]);
    }
}
