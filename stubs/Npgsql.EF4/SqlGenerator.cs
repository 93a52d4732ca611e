// Stand-in for an Entity Framework 4 provider for PostgreSQL: turns EF4 command trees into PostgreSQL SQL.
// Every relational node becomes a SELECT whose columns are the flattened paths of its element type
// ("Extent1.id"); variables become subquery aliases; every identifier is quoted.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common.CommandTrees;
using System.Data.Metadata.Edm;
using System.Globalization;
using System.Linq;
using System.Text;
using Npgsql;

namespace Npgsql.EF4
{
    internal sealed class SqlGenerator
    {
        readonly NpgsqlCommand command;
        readonly Dictionary<string, string> aliases = new Dictionary<string, string>();
        bool constantsAsParameters;

        public SqlGenerator(NpgsqlCommand command) { this.command = command; }

        public string Generate(DbCommandTree tree)
        {
            if (tree is DbQueryCommandTree query) return Select(query.Query);
            constantsAsParameters = true;
            if (tree is DbInsertCommandTree insert)
            {
                var sql = new StringBuilder("INSERT INTO " + Table(insert.Target) + " AS " + Quote(insert.Target.VariableName));
                if (insert.SetClauses.Count == 0) sql.Append(" DEFAULT VALUES");
                else sql.Append(" (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name)))
                    + ") VALUES (" + string.Join(", ", insert.SetClauses.Cast<DbSetClause>().Select(c => Expr(c.Value))) + ")");
                return sql + Returning(insert.Returning);
            }
            if (tree is DbUpdateCommandTree update)
            {
                var sets = update.SetClauses.Cast<DbSetClause>().Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name) + " = " + Expr(c.Value)).ToList();
                if (sets.Count == 0)
                {
                    string first = ((EntityType)update.Target.VariableType.EdmType).KeyMembers[0].Name;
                    sets.Add(Quote(first) + " = " + Quote(update.Target.VariableName) + "." + Quote(first));
                }
                return "UPDATE " + Table(update.Target) + " AS " + Quote(update.Target.VariableName) + " SET " + string.Join(", ", sets)
                    + " WHERE " + Expr(update.Predicate) + Returning(update.Returning);
            }
            if (tree is DbDeleteCommandTree delete)
                return "DELETE FROM " + Table(delete.Target) + " AS " + Quote(delete.Target.VariableName) + " WHERE " + Expr(delete.Predicate);
            if (tree is DbFunctionCommandTree function)
                return QualifiedName(function.EdmFunction.MetadataProperties, function.EdmFunction.Name);
            throw new NotSupportedException(tree.GetType().Name);
        }

        string Returning(DbExpression returning)
        {
            return returning == null ? "" : " RETURNING " + string.Join(", ", Struct(returning).Select(c => c.Value + " AS " + Column(c.Key)));
        }

        string Table(DbExpressionBinding target) { return Table(((DbScanExpression)target.Expression).Target); }

        // ---------- relational nodes: each renders as a SELECT with one column per flattened path ----------

        string Select(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression scan:
                    return "SELECT " + Columns("Extent", scan.ResultType) + " FROM " + From(scan, "Extent");
                case DbFilterExpression filter:
                    return "SELECT " + Columns(filter.Input) + " FROM " + From(filter.Input) + " WHERE " + Expr(filter.Predicate);
                case DbProjectExpression project:
                {
                    string from, order = "";
                    if (project.Input.Expression is DbSortExpression sort)
                    {
                        aliases[project.Input.VariableName] = Alias(sort.Input.VariableName);
                        from = From(sort.Input);
                        order = OrderBy(sort.SortOrder);
                    }
                    else from = From(project.Input);
                    var items = IsPrimitive(project.Projection.ResultType)
                        ? Expr(project.Projection) + " AS " + Column("")
                        : string.Join(", ", Struct(project.Projection).Select(c => c.Value + " AS " + Column(c.Key)));
                    return "SELECT " + items + " FROM " + from + order;
                }
                case DbSortExpression sort:
                    return "SELECT " + Columns(sort.Input) + " FROM " + From(sort.Input) + OrderBy(sort.SortOrder);
                case DbSkipExpression skip:
                    return "SELECT " + Columns(skip.Input) + " FROM " + From(skip.Input) + OrderBy(skip.SortOrder) + " OFFSET " + Expr(skip.Count);
                case DbLimitExpression limit:
                    // WithTies is not read, so a limit that asks for ties still returns at most
                    // the limit's number of rows. The SQL Server provider writes TOP (n) WITH TIES
                    // for it.
                    if (limit.Argument is DbSortExpression || limit.Argument is DbSkipExpression)
                        return Select(limit.Argument) + " LIMIT " + Expr(limit.Limit);
                    return "SELECT * FROM (" + Select(limit.Argument) + ") AS \"Limit\" LIMIT " + Expr(limit.Limit);
                case DbDistinctExpression distinct:
                    return "SELECT DISTINCT * FROM (" + Select(distinct.Argument) + ") AS \"Distinct\"";
                case DbUnionAllExpression union:
                    return "(" + Select(union.Left) + ") UNION ALL (" + Select(union.Right) + ")";
                case DbExceptExpression except:
                    return "(" + Select(except.Left) + ") EXCEPT (" + Select(except.Right) + ")";
                case DbIntersectExpression intersect:
                    return "(" + Select(intersect.Left) + ") INTERSECT (" + Select(intersect.Right) + ")";
                case DbJoinExpression join:
                {
                    string kind = join.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : join.ExpressionKind == DbExpressionKind.LeftOuterJoin ? " LEFT OUTER JOIN " : " FULL OUTER JOIN ";
                    return "SELECT " + RowColumns(join.ResultType) + " FROM " + From(join.Left) + kind + From(join.Right) + " ON " + Expr(join.JoinCondition);
                }
                case DbCrossJoinExpression cross:
                    return "SELECT " + RowColumns(cross.ResultType) + " FROM " + string.Join(" CROSS JOIN ", cross.Inputs.Select(From));
                case DbApplyExpression apply:
                {
                    string lateral = "(" + Select(apply.Apply.Expression) + ") AS " + Quote(apply.Apply.VariableName);
                    return "SELECT " + RowColumns(apply.ResultType) + " FROM " + From(apply.Input)
                        + (apply.ExpressionKind == DbExpressionKind.CrossApply ? " CROSS JOIN LATERAL " + lateral : " LEFT OUTER JOIN LATERAL " + lateral + " ON TRUE");
                }
                case DbGroupByExpression group:
                {
                    string var = Quote(group.Input.VariableName);
                    aliases[group.Input.GroupVariableName] = group.Input.VariableName;
                    var names = ((RowType)((CollectionType)group.ResultType.EdmType).TypeUsage.EdmType).Properties;
                    var items = new List<string>();
                    var keys = group.Keys.Select(Expr).ToList();
                    for (int i = 0; i < keys.Count; i++) items.Add(keys[i] + " AS " + Column(names[i].Name));
                    for (int i = 0; i < group.Aggregates.Count; i++) items.Add(Aggregate(group.Aggregates[i]) + " AS " + Column(names[keys.Count + i].Name));
                    return "SELECT " + string.Join(", ", items) + " FROM " + FromItem(group.Input.Expression) + " AS " + var
                        + (keys.Count > 0 ? " GROUP BY " + string.Join(", ", keys) : "");
                }
                case DbNewInstanceExpression rows:
                {
                    var element = ((CollectionType)rows.ResultType.EdmType).TypeUsage;
                    if (rows.Arguments.Count == 0) return "SELECT " + string.Join(", ", Flatten(element).Select(c => "CAST(NULL AS " + PgType(c.Value) + ") AS " + Column(c.Key))) + " WHERE FALSE";
                    return string.Join(" UNION ALL ", rows.Arguments.Select(a => "SELECT " + (IsPrimitive(element)
                        ? Expr(a) + " AS " + Column("") : string.Join(", ", Struct(a).Select(c => c.Value + " AS " + Column(c.Key))))));
                }
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        string From(DbExpressionBinding binding) { return FromItem(binding.Expression) + " AS " + Quote(binding.VariableName); }
        string From(DbExpression e, string alias) { return FromItem(e) + " AS " + Quote(alias); }
        string FromItem(DbExpression e) { return e is DbScanExpression scan ? Table(scan.Target) : "(" + Select(e) + ")"; }

        string Columns(DbExpressionBinding binding) { return Columns(Alias(binding.VariableName), binding.VariableType); }
        string Columns(string alias, TypeUsage type)
        {
            if (type.EdmType is CollectionType c) type = c.TypeUsage;
            return string.Join(", ", Flatten(type).Select(p => Quote(alias) + "." + Column(p.Key) + " AS " + Column(p.Key)));
        }

        // Join/apply rows {Var1: ..., Var2: ...}: column "Var1.x" comes from subquery "Var1", column "x".
        string RowColumns(TypeUsage collection)
        {
            var row = ((CollectionType)collection.EdmType).TypeUsage;
            return string.Join(", ", Flatten(row).Select(p =>
            {
                int dot = p.Key.IndexOf('.');
                string var = dot < 0 ? p.Key : p.Key.Substring(0, dot), rest = dot < 0 ? "" : p.Key.Substring(dot + 1);
                return Quote(var) + "." + Column(rest) + " AS " + Column(p.Key);
            }));
        }

        string OrderBy(IList<DbSortClause> keys)
        {
            // NULLs sort low, as on SQL Server (EF's Include relies on it)
            return " ORDER BY " + string.Join(", ", keys.Select(k => Expr(k.Expression) + (k.Ascending ? " ASC NULLS FIRST" : " DESC NULLS LAST")));
        }

        string Aggregate(DbAggregate aggregate)
        {
            var f = (DbFunctionAggregate)aggregate;
            string name = f.Function.Name.ToUpperInvariant();
            if (name == "BIGCOUNT") name = "COUNT";
            else if (name == "STDEV") name = "STDDEV_SAMP";
            else if (name == "STDEVP") name = "STDDEV_POP";
            else if (name == "VAR") name = "VAR_SAMP";
            else if (name == "VARP") name = "VAR_POP";
            return "CAST(" + name + "(" + (f.Distinct ? "DISTINCT " : "") + string.Join(", ", f.Arguments.Select(Expr)) + ") AS " + PgType(f.ResultType) + ")";
        }

        // ---------- scalar expressions ----------

        string Expr(DbExpression e)
        {
            switch (e)
            {
                case DbConstantExpression constant: return Constant(constant.Value, constant.ResultType);
                case DbNullExpression _: return "CAST(NULL AS " + PgType(e.ResultType) + ")";
                case DbParameterReferenceExpression parameter: return "@" + parameter.ParameterName;
                case DbVariableReferenceExpression variable: return Quote(Alias(variable.VariableName)) + "." + Column("");
                case DbPropertyExpression property:
                {
                    string path = Path(property, out var variable);
                    if (variable != null) return Quote(Alias(variable.VariableName)) + "." + Column(path);
                    return Struct(property.Instance).First(c => c.Key == property.Property.Name).Value;
                }
                case DbComparisonExpression c:
                {
                    string op = c.ExpressionKind == DbExpressionKind.Equals ? " = " : c.ExpressionKind == DbExpressionKind.NotEquals ? " <> "
                        : c.ExpressionKind == DbExpressionKind.LessThan ? " < " : c.ExpressionKind == DbExpressionKind.LessThanOrEquals ? " <= "
                        : c.ExpressionKind == DbExpressionKind.GreaterThan ? " > " : " >= ";
                    return "(" + Expr(c.Left) + op + Expr(c.Right) + ")";
                }
                case DbAndExpression and: return "(" + Expr(and.Left) + " AND " + Expr(and.Right) + ")";
                case DbOrExpression or: return "(" + Expr(or.Left) + " OR " + Expr(or.Right) + ")";
                case DbNotExpression not: return "(NOT " + Expr(not.Argument) + ")";
                case DbIsNullExpression isNull: return "(" + Expr(isNull.Argument) + " IS NULL)";
                case DbLikeExpression like:
                    return "(" + Expr(like.Argument) + " LIKE " + Expr(like.Pattern) + (like.Escape is DbNullExpression ? "" : " ESCAPE " + Expr(like.Escape)) + ")";
                case DbArithmeticExpression a:
                {
                    if (a.ExpressionKind == DbExpressionKind.UnaryMinus) return "(-" + Expr(a.Arguments[0]) + ")";
                    string op = a.ExpressionKind == DbExpressionKind.Plus ? " + " : a.ExpressionKind == DbExpressionKind.Minus ? " - "
                        : a.ExpressionKind == DbExpressionKind.Multiply ? " * " : a.ExpressionKind == DbExpressionKind.Divide ? " / " : " % ";
                    return "(" + Expr(a.Arguments[0]) + op + Expr(a.Arguments[1]) + ")";
                }
                case DbCastExpression cast: return "CAST(" + Expr(cast.Argument) + " AS " + PgType(cast.ResultType) + ")";
                case DbCaseExpression c:
                {
                    var sql = new StringBuilder("CASE");
                    for (int i = 0; i < c.When.Count; i++) sql.Append(" WHEN " + Expr(c.When[i]) + " THEN " + Expr(c.Then[i]));
                    return sql + " ELSE " + Expr(c.Else) + " END";
                }
                case DbIsEmptyExpression isEmpty: return "(NOT EXISTS (" + Select(isEmpty.Argument) + "))";
                case DbElementExpression element:
                    return "(SELECT \"Element\"." + Column(Flatten(((CollectionType)element.Argument.ResultType.EdmType).TypeUsage).Single().Key) + " FROM (" + Select(element.Argument) + ") AS \"Element\" LIMIT 1)";
                case DbFunctionExpression function: return Function(function);
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        // A chain of properties down to a variable: the flattened column path ("Extent1.name"), or null when it ends elsewhere.
        static string Path(DbPropertyExpression property, out DbVariableReferenceExpression variable)
        {
            variable = null;
            if (property.Instance is DbVariableReferenceExpression v) { variable = v; return property.Property.Name; }
            if (property.Instance is DbPropertyExpression inner)
            {
                string path = Path(inner, out variable);
                return variable == null ? null : path + "." + property.Property.Name;
            }
            return null;
        }

        // Structured values (rows, entities) as flattened path -> scalar SQL.
        List<KeyValuePair<string, string>> Struct(DbExpression e)
        {
            switch (e)
            {
                case DbVariableReferenceExpression variable:
                    return Flatten(e.ResultType).Select(p => new KeyValuePair<string, string>(p.Key, Quote(Alias(variable.VariableName)) + "." + Column(p.Key))).ToList();
                case DbPropertyExpression property:
                {
                    string prefix = property.Property.Name + ".";
                    return Struct(property.Instance).Where(c => c.Key.StartsWith(prefix)).Select(c => new KeyValuePair<string, string>(c.Key.Substring(prefix.Length), c.Value)).ToList();
                }
                case DbNewInstanceExpression instance:
                {
                    var result = new List<KeyValuePair<string, string>>();
                    var members = ((StructuralType)e.ResultType.EdmType).Members;
                    for (int i = 0; i < instance.Arguments.Count; i++)
                    {
                        var argument = instance.Arguments[i];
                        if (IsPrimitive(argument.ResultType)) result.Add(new KeyValuePair<string, string>(members[i].Name, Expr(argument)));
                        else result.AddRange(Struct(argument).Select(c => new KeyValuePair<string, string>(members[i].Name + "." + c.Key, c.Value)));
                    }
                    return result;
                }
                case DbNullExpression _:
                    return Flatten(e.ResultType).Select(p => new KeyValuePair<string, string>(p.Key, "CAST(NULL AS " + PgType(p.Value) + ")")).ToList();
            }
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        static List<KeyValuePair<string, TypeUsage>> Flatten(TypeUsage type)
        {
            var result = new List<KeyValuePair<string, TypeUsage>>();
            if (!(type.EdmType is StructuralType structural)) { result.Add(new KeyValuePair<string, TypeUsage>("", type)); return result; }
            foreach (var property in structural.Members.OfType<EdmProperty>())
                foreach (var inner in Flatten(property.TypeUsage))
                    result.Add(new KeyValuePair<string, TypeUsage>(inner.Key.Length == 0 ? property.Name : property.Name + "." + inner.Key, inner.Value));
            return result;
        }

        static bool IsPrimitive(TypeUsage type) { return type.EdmType is PrimitiveType; }

        string Alias(string variable) { return aliases.TryGetValue(variable, out var alias) ? alias : variable; }

        static string Quote(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        // PostgreSQL keeps 63 bytes of a name: long paths are shortened the same way wherever they appear.
        static string Column(string path)
        {
            if (path.Length == 0) path = "value";
            if (Encoding.UTF8.GetByteCount(path) > 60) path = path.Substring(0, 40) + "~" + ((uint)path.Aggregate(17, (h, ch) => h * 31 + ch)).ToString("x8");
            return Quote(path);
        }

        static string Table(EntitySetBase set)
        {
            if (set.MetadataProperties.TryGetValue("DefiningQuery", false, out var query) && query.Value != null) return "(" + query.Value + ")";
            set.MetadataProperties.TryGetValue("Table", false, out var table);
            return QualifiedName(set.MetadataProperties, table?.Value as string ?? set.Name);
        }

        static string QualifiedName(ReadOnlyMetadataCollection<MetadataProperty> properties, string name)
        {
            if (properties.TryGetValue("StoreFunctionNameAttribute", false, out var storeName) && storeName.Value is string s) name = s;
            return properties.TryGetValue("Schema", false, out var schema) && schema.Value is string schemaName && schemaName.Length > 0
                ? Quote(schemaName) + "." + Quote(name) : Quote(name);
        }

        string Constant(object value, TypeUsage type)
        {
            if (constantsAsParameters)
            {
                var parameter = new NpgsqlParameter("p" + command.Parameters.Count, DbTypeOf(type)) { Value = value };
                command.Parameters.Add(parameter);
                return "@" + parameter.ParameterName;
            }
            switch (value)
            {
                case string s: return "'" + s.Replace("'", "''") + "'";
                case bool b: return b ? "TRUE" : "FALSE";
                case int i: return i.ToString(CultureInfo.InvariantCulture);
                case DateTime d: return "TIMESTAMP '" + d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture) + "'";
                case Guid g: return "CAST('" + g + "' AS uuid)";
                case byte[] bytes: return "CAST('\\x" + BitConverter.ToString(bytes).Replace("-", "") + "' AS bytea)";
                case IFormattable f: return "CAST(" + f.ToString(null, CultureInfo.InvariantCulture) + " AS " + PgType(type) + ")";
            }
            throw new NotSupportedException(value.GetType().Name);
        }

        // ---------- functions ----------

        string Function(DbFunctionExpression f)
        {
            var a = f.Arguments.Select(Expr).ToList();
            if (f.Function.NamespaceName != "Edm")
            {
                bool builtIn = f.Function.MetadataProperties.TryGetValue("BuiltInAttribute", false, out var b) && true.Equals(b.Value);
                bool niladic = f.Function.MetadataProperties.TryGetValue("NiladicFunctionAttribute", false, out var n) && true.Equals(n.Value);
                string name = builtIn ? f.Function.Name : QualifiedName(f.Function.MetadataProperties, f.Function.Name);
                return niladic ? name : name + "(" + string.Join(", ", a) + ")";
            }
            switch (f.Function.Name)
            {
                // char_length counts trailing spaces, so 'ab  ' has length 4 here. The SQL Server
                // provider's LEN ignores trailing spaces and gives 2.
                case "Length": return "CAST(char_length(" + a[0] + ") AS int4)";
                case "Substring": return "substr(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                case "ToLower": return "lower(" + a[0] + ")";
                case "ToUpper": return "upper(" + a[0] + ")";
                case "Trim": return "btrim(" + a[0] + ")";
                case "LTrim": return "ltrim(" + a[0] + ")";
                case "RTrim": return "rtrim(" + a[0] + ")";
                case "Concat": return "(" + a[0] + " || " + a[1] + ")";
                case "Left": return "left(" + a[0] + ", " + a[1] + ")";
                case "Right": return "right(" + a[0] + ", " + a[1] + ")";
                case "Reverse": return "reverse(" + a[0] + ")";
                case "Replace": return "replace(" + a[0] + ", " + a[1] + ", " + a[2] + ")";
                // strpos and the right-hand comparison match exactly, so IndexOf, Contains and
                // EndsWith are case-sensitive here. On SQL Server the same calls follow the
                // column's collation, which is case-insensitive by default.
                case "IndexOf": return "CAST(strpos(" + a[1] + ", " + a[0] + ") AS int4)";
                case "Contains": return "(strpos(" + a[0] + ", " + a[1] + ") > 0)";
                case "StartsWith": return "starts_with(" + a[0] + ", " + a[1] + ")";
                case "EndsWith": return "(right(" + a[0] + ", char_length(" + a[1] + ")) = " + a[1] + ")";
                case "Year": case "Month": case "Day": case "Hour": case "Minute":
                    return "CAST(EXTRACT(" + f.Function.Name.ToUpperInvariant() + " FROM " + a[0] + ") AS int4)";
                case "Second": return "CAST(floor(EXTRACT(SECOND FROM " + a[0] + ")) AS int4)";
                // In PostgreSQL, LOCALTIMESTAMP is the start time of the current transaction, so
                // repeated reads inside one transaction give the same value. The SQL Server
                // provider uses SysDateTime() or GetDate(), which give the time of the statement.
                case "CurrentDateTime": return "LOCALTIMESTAMP";
                case "TruncateTime": return "date_trunc('day', " + a[0] + ")";
                case "AddYears": case "AddMonths": case "AddDays": case "AddHours": case "AddMinutes": case "AddSeconds":
                    return "(" + a[0] + " + " + a[1] + " * INTERVAL '1 " + f.Function.Name.Substring(3).TrimEnd('s') + "')";
                case "Abs": return "abs(" + a[0] + ")";
                case "Round": return "round(" + string.Join(", ", a) + ")";
                case "Floor": return "floor(" + a[0] + ")";
                case "Ceiling": return "ceiling(" + a[0] + ")";
                case "NewGuid": return "gen_random_uuid()";
            }
            // Canonical functions without a case throw here, for example Edm.DiffDays,
            // Edm.DayOfYear, Edm.Millisecond, Edm.Power or Edm.BitwiseAnd. The SQL Server provider
            // translates them.
            throw new NotSupportedException("Edm." + f.Function.Name);
        }

        // ---------- types ----------

        internal static string PgType(TypeUsage type) { return PgType(((PrimitiveType)type.EdmType).PrimitiveTypeKind); }

        internal static string PgType(PrimitiveTypeKind kind)
        {
            switch (kind)
            {
                case PrimitiveTypeKind.Int64: return "int8";
                case PrimitiveTypeKind.Int32: return "int4";
                case PrimitiveTypeKind.Int16: case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: return "int2";
                case PrimitiveTypeKind.Boolean: return "bool";
                case PrimitiveTypeKind.DateTime: return "timestamp";
                case PrimitiveTypeKind.Decimal: return "numeric";
                case PrimitiveTypeKind.Double: return "float8";
                case PrimitiveTypeKind.Single: return "float4";
                case PrimitiveTypeKind.Guid: return "uuid";
                case PrimitiveTypeKind.Binary: return "bytea";
                // Kinds without a case, among them DateTimeOffset and Time, map to text here and
                // to DbType.String in DbTypeOf. The SQL Server provider uses datetimeoffset and
                // time for them.
                default: return "text";
            }
        }

        internal static DbType DbTypeOf(TypeUsage type)
        {
            switch (((PrimitiveType)type.EdmType).PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int16: case PrimitiveTypeKind.Byte: case PrimitiveTypeKind.SByte: return DbType.Int16;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                default: return DbType.String;
            }
        }
    }
}
