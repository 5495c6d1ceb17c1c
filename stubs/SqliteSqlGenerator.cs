// Stand-in for the EF6 provider of the shop's SQL Server: SQLite text for the command trees that the
// shop's controllers make (whole sets, First or Where with a predicate, insert, update and delete by key).
// Every value goes into the text as a parameter.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace DRARORIA.Stubs
{
    sealed class SqliteSqlGenerator
    {
        public readonly List<KeyValuePair<string, object>> Values = new List<KeyValuePair<string, object>>();

        // In UPDATE and DELETE the target table's columns are named without an alias.
        string bareVariable;

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null)
                return Relation(query.Query);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                string table = Table(insert.Target);
                var clauses = insert.SetClauses.Cast<DbSetClause>().ToList();
                string sql = "INSERT INTO " + table + " (" + string.Join(", ", clauses.Select(c => Quote(((DbPropertyExpression)c.Property).Property.Name))) +
                    ") VALUES (" + string.Join(", ", clauses.Select(c => Scalar(c.Value))) + ")";
                if (insert.Returning != null)
                    sql += ";\nSELECT " + Scalar(insert.Returning) + " FROM " + table + " AS " + Quote(insert.Target.VariableName) +
                        " WHERE rowid = last_insert_rowid()";
                return sql;
            }
            var update = tree as DbUpdateCommandTree;
            if (update != null)
            {
                bareVariable = update.Target.VariableName;
                return "UPDATE " + Table(update.Target) + " SET " +
                    string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(c => Scalar(c.Property) + " = " + Scalar(c.Value))) +
                    " WHERE " + Scalar(update.Predicate);
            }
            var delete = tree as DbDeleteCommandTree;
            if (delete != null)
            {
                bareVariable = delete.Target.VariableName;
                return "DELETE FROM " + Table(delete.Target) + " WHERE " + Scalar(delete.Predicate);
            }
            // Any other tree, a function call for one, throws in this stub; the SQL Server
            // provider also handles those.
            throw new NotSupportedException("SQLite stand-in: " + tree.GetType().Name);
        }

        // A whole SELECT statement for a set of rows.
        string Relation(DbExpression e)
        {
            var scan = e as DbScanExpression;
            if (scan != null)
                return "SELECT * FROM " + Table(scan.Target);
            var filter = e as DbFilterExpression;
            if (filter != null)
                return "SELECT * FROM " + From(filter.Input) + " WHERE " + Scalar(filter.Predicate);
            var project = e as DbProjectExpression;
            if (project != null)
                return "SELECT " + Scalar(project.Projection) + " FROM " + From(project.Input);
            var limit = e as DbLimitExpression;
            if (limit != null)
                return Relation(limit.Argument) + " LIMIT " + Scalar(limit.Limit);
            // Only scans, filters, projections and limits turn into SQL here; sorting, joins,
            // grouping and the like throw, unlike the SQL Server provider.
            throw new NotSupportedException("SQLite stand-in: " + e.ExpressionKind);
        }

        string From(DbExpressionBinding input)
        {
            return "(" + Relation(input.Expression) + ") AS " + Quote(input.VariableName);
        }

        string Table(DbExpressionBinding target)
        {
            return Table(((DbScanExpression)target.Expression).Target);
        }

        static string Table(EntitySetBase set)
        {
            return Quote(set.Table ?? set.Name);
        }

        string Scalar(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Property:
                    var property = (DbPropertyExpression)e;
                    string variable = ((DbVariableReferenceExpression)property.Instance).VariableName;
                    return (variable == bareVariable ? "" : Quote(variable) + ".") + Quote(property.Property.Name);
                case DbExpressionKind.NewInstance:
                    var row = (RowType)e.ResultType.EdmType;
                    var arguments = ((DbNewInstanceExpression)e).Arguments;
                    return string.Join(", ", arguments.Select((a, i) => Scalar(a) + " AS " + Quote(row.Properties[i].Name)));
                case DbExpressionKind.Constant:
                    string name = "@v" + Values.Count;
                    Values.Add(new KeyValuePair<string, object>(name, ((DbConstantExpression)e).Value));
                    return name;
                case DbExpressionKind.ParameterReference:
                    return "@" + ((DbParameterReferenceExpression)e).ParameterName;
                case DbExpressionKind.Null:
                    return "NULL";
                case DbExpressionKind.IsNull:
                    return "(" + Scalar(((DbIsNullExpression)e).Argument) + " IS NULL)";
                case DbExpressionKind.Not:
                    return "(NOT " + Scalar(((DbNotExpression)e).Argument) + ")";
                case DbExpressionKind.And:
                    return Binary((DbBinaryExpression)e, "AND");
                case DbExpressionKind.Or:
                    return Binary((DbBinaryExpression)e, "OR");
                case DbExpressionKind.Equals:
                    return Binary((DbBinaryExpression)e, "=");
            }
            // Any other kind throws in this stub, among them comparisons other than equality,
            // arithmetic and LIKE, which the SQL Server provider translates.
            throw new NotSupportedException("SQLite stand-in: " + e.ExpressionKind);
        }

        string Binary(DbBinaryExpression e, string op)
        {
            return "(" + Scalar(e.Left) + " " + op + " " + Scalar(e.Right) + ")";
        }

        static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }
    }
}
