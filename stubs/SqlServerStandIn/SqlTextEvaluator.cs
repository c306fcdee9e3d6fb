// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// raw SQL text (Database.SqlQuery, ExecuteSqlCommand, ADO commands), parsed with ScriptDom and run over the
// in-memory tables: SELECT (joins, WHERE, GROUP BY, HAVING, ORDER BY, TOP, OFFSET, DISTINCT, UNION), INSERT,
// UPDATE, DELETE, DECLARE/SET of variables; EXEC of a procedure fails as SQL Server does (none is held here).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    /// <summary>
    /// Each Execute returns only the last result set a statement produced, while SQL Server returns
    /// one for every SELECT in the text.
    /// </summary>
    public sealed class SqlTextEvaluator
    {
        readonly StandInDatabase _db;
        readonly StandInParameterCollection _parameters;
        readonly Dictionary<string, object> _variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Result> _ctes = new Dictionary<string, Result>(StringComparer.OrdinalIgnoreCase);

        public SqlTextEvaluator(StandInDatabase db, StandInParameterCollection parameters) { _db = db; _parameters = parameters; }

        /// <summary>One table row in scope: its alias, table and row (null for the missing side of an outer join).</summary>
        sealed class Src
        {
            public string Alias; public StandInTable Table; public Dictionary<string, object> Row;
        }

        /// <summary>Where an expression is evaluated: the current row, its group (when grouped), the outer query.</summary>
        sealed class Ctx
        {
            public List<Src> Row = new List<Src>();
            public List<List<Src>> Group;
            public Ctx Outer;
            public Dictionary<string, object> Output;
        }

        sealed class Result
        {
            public List<string> Names = new List<string>();
            public List<object[]> Rows = new List<object[]>();
        }

        public StandInDataReader Execute(string sql)
        {
            var script = new TSql160Parser(true).Parse(new StringReader(sql), out IList<ParseError> errors);
            if (errors.Count > 0) throw new StandInException(102, errors[0].Message);
            Result last = null; int affected = -1;
            foreach (var batch in ((TSqlScript)script).Batches)
                foreach (var statement in batch.Statements)
                {
                    var r = Run(statement, out var n);
                    if (r != null) last = r;
                    if (n >= 0) affected = Math.Max(affected, 0) + n;
                }
            if (last == null) return new StandInDataReader(new string[0], new Type[0], new List<object[]>(), affected);
            return new StandInDataReader(last.Names.ToArray(), new Type[last.Names.Count], last.Rows, affected);
        }

        /// <summary>A view's rows as its query gives them now, as a table of that name (the first of two same-named columns wins).</summary>
        internal StandInTable View(string name, QueryExpression query)
        {
            var r = Query(query, null);
            var view = new StandInTable(name);
            view.Columns.AddRange(r.Names);
            foreach (var values in r.Rows)
            {
                var row = StandInTable.NewRow();
                // SQL Server refuses to create a view whose columns repeat a name.
                for (int i = values.Length - 1; i >= 0; i--) row[r.Names[i]] = values[i];
                view.Rows.Add(row);
            }
            return view;
        }

        Result Run(TSqlStatement statement, out int affected)
        {
            affected = -1;
            switch (statement)
            {
                case SelectStatement s:
                    // CTE results stay in _ctes for the later statements run by this evaluator,
                    // whereas SQL Server scopes a CTE to its one statement; as the CTE's name is
                    // added only after its query runs, a recursive CTE does not recurse as in SQL
                    // Server.
                    foreach (var cte in s.WithCtesAndXmlNamespaces?.CommonTableExpressions ?? new List<CommonTableExpression>())
                    {
                        var res = Query(cte.QueryExpression, null);
                        if (cte.Columns.Count > 0) res.Names = cte.Columns.Select(c => c.Value).ToList();
                        _ctes[cte.ExpressionName.Value] = res;
                    }
                    return Query(s.QueryExpression, null);
                // The OUTPUT clause of INSERT, UPDATE and DELETE is not read, so these statements
                // return no rows, unlike SQL Server.
                case InsertStatement s: affected = Insert(s.InsertSpecification); return null;
                case UpdateStatement s: affected = Update(s.UpdateSpecification); return null;
                case DeleteStatement s: affected = Delete(s.DeleteSpecification); return null;
                case ExecuteStatement s:
                    var proc = (s.ExecuteSpecification.ExecutableEntity as ExecutableProcedureReference)?.ProcedureReference?.ProcedureReference?.Name;
                    var name = proc == null ? "" : string.Join(".", proc.Identifiers.Select(i => i.Value));
                    throw new StandInException(2812, "Could not find stored procedure '" + name + "'.");
                case DeclareVariableStatement s:
                    // A repeated DECLARE overwrites the variable here, where SQL Server raises
                    // error 134, and the declared type is not applied: DECLARE @n int = '5' keeps
                    // the string '5', which SQL Server would store as int 5.
                    foreach (var d in s.Declarations) _variables[d.VariableName.Value] = d.Value == null ? null : Eval(d.Value, new Ctx());
                    return null;
                // SET of an undeclared variable creates it here instead of raising SQL Server's
                // error 137.
                case SetVariableStatement s: _variables[s.Variable.Name] = Eval(s.Expression, new Ctx()); return null;
                case CreateTableStatement s:
                    var t = _db.Table(s.SchemaObjectName.BaseIdentifier.Value);
                    // Only names and the identity column are kept; declared types, nullability and
                    // constraints, which SQL Server enforces, are not recorded here.
                    foreach (var c in s.Definition.ColumnDefinitions) { t.AddColumn(c.ColumnIdentifier.Value); if (c.IdentityOptions != null) t.IdentityColumn = c.ColumnIdentifier.Value; }
                    return null;
                case ViewStatementBody s: _db.Views[s.SchemaObjectName.BaseIdentifier.Value] = s.SelectStatement.QueryExpression; return null;
                case TruncateTableStatement s: _db.Table(s.TableName.BaseIdentifier.Value).Rows.Clear(); return null;
                // ROLLBACK undoes nothing here, so rows written inside the transaction stay, and
                // SET NOCOUNT ON still leaves row counts reported; SQL Server undoes the rows and
                // makes ExecuteNonQuery return -1 under NOCOUNT.
                case PredicateSetStatement _: case BeginTransactionStatement _: case CommitTransactionStatement _: case RollbackTransactionStatement _: return null;
                default: throw new NotSupportedException("The SQL Server stand-in can't run a " + statement.GetType().Name);
            }
        }

        // ---- SELECT ----

        Result Query(QueryExpression q, Ctx outer)
        {
            Result result;
            List<Ctx> contexts;
            switch (q)
            {
                case QueryParenthesisExpression p: result = Query(p.QueryExpression, outer); contexts = null; break;
                case BinaryQueryExpression b:
                    {
                        var l = Query(b.FirstQueryExpression, outer); var r = Query(b.SecondQueryExpression, outer);
                        var cmp = Values.KeyComparer.Instance;
                        IEnumerable<object> x = l.Rows, y = r.Rows;
                        var rows =
                            b.BinaryQueryExpressionType == BinaryQueryExpressionType.Union ? (b.All ? x.Concat(y) : x.Concat(y).Distinct(cmp))
                            : b.BinaryQueryExpressionType == BinaryQueryExpressionType.Except ? x.Distinct(cmp).Except(y, cmp)
                            : x.Distinct(cmp).Intersect(y, cmp);
                        result = new Result { Names = l.Names, Rows = rows.Cast<object[]>().ToList() };
                        contexts = null;
                        break;
                    }
                case QuerySpecification s: result = Select(s, outer, out contexts); break;
                default: throw new NotSupportedException("The SQL Server stand-in can't run a " + q.GetType().Name);
            }
            if (q.OrderByClause != null)
            {
                contexts = contexts ?? result.Rows.Select(_ => new Ctx { Outer = outer }).ToList();
                for (int i = 0; i < contexts.Count; i++)
                {
                    contexts[i].Output = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int c = result.Names.Count - 1; c >= 0; c--) contexts[i].Output[result.Names[c]] = result.Rows[i][c];
                }
                var elements = q.OrderByClause.OrderByElements;
                var keyed = result.Rows.Select((row, i) => new
                {
                    row, i,
                    keys = elements.Select(e => e.Expression is IntegerLiteral n ? row[int.Parse(n.Value) - 1] : Eval(e.Expression, contexts[i])).ToArray()
                }).ToList();
                // Ties keep their earlier order here; SQL Server leaves the order of tied rows
                // undefined.
                keyed.Sort((a, b) =>
                {
                    for (int k = 0; k < elements.Count; k++)
                    {
                        int c = Values.CompareNullsFirst(a.keys[k], b.keys[k]);
                        if (c != 0) return elements[k].SortOrder == SortOrder.Descending ? -c : c;
                    }
                    return a.i.CompareTo(b.i);
                });
                result.Rows = keyed.Select(k => k.row).ToList();
            }
            if (q.OffsetClause != null)
            {
                var skip = Convert.ToInt32(Eval(q.OffsetClause.OffsetExpression, new Ctx { Outer = outer }));
                var rows = result.Rows.Skip(skip);
                if (q.OffsetClause.FetchExpression != null) rows = rows.Take(Convert.ToInt32(Eval(q.OffsetClause.FetchExpression, new Ctx { Outer = outer })));
                result.Rows = rows.ToList();
            }
            // WITH TIES is ignored, so rows tying with the last one are cut, where SQL Server
            // keeps them.
            if (q is QuerySpecification spec && spec.TopRowFilter != null)
            {
                var top = Convert.ToDouble(Eval(spec.TopRowFilter.Expression, new Ctx { Outer = outer }), CultureInfo.InvariantCulture);
                if (spec.TopRowFilter.Percent) top = Math.Ceiling(result.Rows.Count * top / 100);
                result.Rows = result.Rows.Take((int)top).ToList();
            }
            if (q is QuerySpecification xs && xs.ForClause is XmlForClause xml) result = Xml(result, xml);
            return result;
        }

        /// <summary>FOR XML PATH('row'), ROOT('root'): one text of the rows, each column an element (NULL ones left out); no rows give NULL.</summary>
        static Result Xml(Result r, XmlForClause clause)
        {
            string Option(XmlForClauseOptions kind, string otherwise) =>
                clause.Options.Where(o => o.OptionKind == kind).Select(o => o.Value?.Value ?? otherwise).DefaultIfEmpty(null).First();
            var row = Option(XmlForClauseOptions.Path, "row");
            var root = Option(XmlForClauseOptions.Root, "root");
            if (row == null) throw new NotSupportedException("The SQL Server stand-in only runs FOR XML PATH");
            var text = new System.Text.StringBuilder();
            foreach (var values in r.Rows)
            {
                if (row != "") text.Append('<').Append(row).Append('>');
                // Each name is written as an element as it stands: SQL Server makes an alias
                // starting with @ an attribute, splits an alias with / into nested elements and
                // writes an unnamed column as bare text.
                for (int i = 0; i < r.Names.Count; i++)
                    if (values[i] != null)
                        text.Append('<').Append(r.Names[i]).Append('>')
                            .Append(System.Security.SecurityElement.Escape(values[i] is DateTime d ? d.ToString("yyyy-MM-ddTHH:mm:ss.fff", CultureInfo.InvariantCulture) : Convert.ToString(values[i], CultureInfo.InvariantCulture)))
                            .Append("</").Append(r.Names[i]).Append('>');
                if (row != "") text.Append("</").Append(row).Append('>');
            }
            var value = r.Rows.Count == 0 ? null : root == null ? text.ToString() : "<" + root + ">" + text + "</" + root + ">";
            return new Result { Names = new List<string> { "XML_F52E2B61-18A1-11d1-B105-00805F49916B" }, Rows = new List<object[]> { new object[] { value } } };
        }

        Result Select(QuerySpecification s, Ctx outer, out List<Ctx> contexts)
        {
            var rows = From(s.FromClause?.TableReferences, outer);
            if (s.WhereClause != null) rows = rows.Where(r => Test(s.WhereClause.SearchCondition, new Ctx { Row = r, Outer = outer }) == true).ToList();
            contexts = rows.Select(r => new Ctx { Row = r, Outer = outer }).ToList();
            bool grouped = s.GroupByClause != null || s.HavingClause != null || s.SelectElements.OfType<SelectScalarExpression>().Any(e => HasAggregate(e.Expression));
            if (grouped)
            {
                // ROLLUP, CUBE and GROUPING SETS fall out of this OfType filter, so GROUP BY
                // ROLLUP(a) gives one group of all rows and none of SQL Server's subtotal rows.
                var keys = s.GroupByClause?.GroupingSpecifications.OfType<ExpressionGroupingSpecification>().Select(g => g.Expression).ToList() ?? new List<ScalarExpression>();
                var groups = new Dictionary<object, List<List<Src>>>(Values.KeyComparer.Instance);
                var order = new List<object>();
                foreach (var c in contexts)
                {
                    var key = keys.Select(k => Eval(k, c)).ToArray();
                    if (!groups.TryGetValue(key, out var g)) { groups[key] = g = new List<List<Src>>(); order.Add(key); }
                    g.Add(c.Row);
                }
                if (keys.Count == 0 && order.Count == 0) { var k = new object[0]; groups[k] = new List<List<Src>>(); order.Add(k); }
                // Columns that are neither grouped nor aggregated are read from the group's first
                // row, where SQL Server raises error 8120.
                contexts = order.Select(k => new Ctx { Row = groups[k].FirstOrDefault() ?? new List<Src>(), Group = groups[k], Outer = outer }).ToList();
                if (s.HavingClause != null) contexts = contexts.Where(c => Test(s.HavingClause.SearchCondition, c) == true).ToList();
            }
            var result = new Result();
            bool first = true;
            foreach (var c in contexts)
            {
                var values = new List<object>();
                foreach (var e in s.SelectElements)
                {
                    if (e is SelectStarExpression star)
                    {
                        var alias = star.Qualifier?.Identifiers.Last().Value;
                        foreach (var src in c.Row.Where(x => alias == null || Is(x, alias)))
                            foreach (var col in Columns(src))
                            {
                                if (first) result.Names.Add(col);
                                values.Add(Read(src, col));
                            }
                    }
                    else if (e is SelectScalarExpression se)
                    {
                        if (first) result.Names.Add(se.ColumnName?.Value ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers.Last().Value ?? "");
                        values.Add(Eval(se.Expression, c));
                    }
                    else if (e is SelectSetVariable sv) _variables[sv.Variable.Name] = Eval(sv.Expression, c);
                }
                first = false;
                result.Rows.Add(values.ToArray());
            }
            if (first) // no rows: the names still come from the select list
                foreach (var e in s.SelectElements)
                    if (e is SelectScalarExpression se) result.Names.Add(se.ColumnName?.Value ?? (se.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers.Last().Value ?? "");
                    else if (e is SelectStarExpression star)
                        foreach (var t in Tables(s.FromClause?.TableReferences))
                            if (star.Qualifier == null || string.Equals(t.Key ?? t.Value.Name, star.Qualifier.Identifiers.Last().Value, StringComparison.OrdinalIgnoreCase))
                                result.Names.AddRange(t.Value.Columns);
            if (s.UniqueRowFilter == UniqueRowFilter.Distinct)
            {
                var seen = new HashSet<object>(Values.KeyComparer.Instance);
                var keep = new List<int>();
                for (int i = 0; i < result.Rows.Count; i++) if (seen.Add(result.Rows[i])) keep.Add(i);
                result.Rows = keep.Select(i => result.Rows[i]).ToList();
                var all = contexts;
                contexts = keep.Select(i => all[i]).ToList();
            }
            return result;
        }

        static bool Is(Src s, string alias) => string.Equals(s.Alias, alias, StringComparison.OrdinalIgnoreCase) || string.Equals(s.Table?.Name, alias, StringComparison.OrdinalIgnoreCase);

        static IEnumerable<string> Columns(Src s) =>
            s.Table != null ? s.Table.Columns.ToList() : (s.Row?.Keys.ToList() ?? new List<string>());

        static object Read(Src s, string column)
        {
            if (s.Row == null || !s.Row.TryGetValue(column, out var v)) return null;
            return s.Table != null && s.Table.Types.TryGetValue(column, out var t) ? Values.ConvertTo(v, t) : v;
        }

        IEnumerable<KeyValuePair<string, StandInTable>> Tables(IList<TableReference> refs)
        {
            foreach (var r in refs ?? new List<TableReference>())
                switch (r)
                {
                    case NamedTableReference n: yield return new KeyValuePair<string, StandInTable>(n.Alias?.Value, _db.Read(n.SchemaObject.BaseIdentifier.Value)); break;
                    case JoinTableReference j: foreach (var t in Tables(new[] { j.FirstTableReference, j.SecondTableReference })) yield return t; break;
                }
        }

        List<List<Src>> From(IList<TableReference> refs, Ctx outer)
        {
            var rows = new List<List<Src>> { new List<Src>() };
            foreach (var r in refs ?? new List<TableReference>())
            {
                var next = new List<List<Src>>();
                foreach (var left in rows) next.AddRange(Source(r, left, outer));
                rows = next;
            }
            return rows;
        }

        /// <summary>The rows a table reference adds to a row already in scope (that row is kept for APPLY and correlation).</summary>
        List<List<Src>> Source(TableReference r, List<Src> left, Ctx outer)
        {
            switch (r)
            {
                case NamedTableReference n when n.SchemaObject.SchemaIdentifier == null && _ctes.TryGetValue(n.SchemaObject.BaseIdentifier.Value, out var cte):
                    return cte.Rows.Select(row =>
                    {
                        var dict = StandInTable.NewRow();
                        for (int i = 0; i < cte.Names.Count; i++) dict[cte.Names[i]] = row[i];
                        return left.Concat(new[] { new Src { Alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, Row = dict } }).ToList();
                    }).ToList();
                case NamedTableReference n:
                    {
                        var table = _db.Read(n.SchemaObject.BaseIdentifier.Value);
                        var alias = n.Alias?.Value ?? table.Name;
                        return table.Rows.Select(row => left.Concat(new[] { new Src { Alias = alias, Table = table, Row = row } }).ToList()).ToList();
                    }
                case QueryDerivedTable d:
                    {
                        var res = Query(d.QueryExpression, new Ctx { Row = left, Outer = outer });
                        return res.Rows.Select(row =>
                        {
                            var dict = StandInTable.NewRow();
                            for (int i = 0; i < res.Names.Count; i++) dict[res.Names[i]] = row[i];
                            return left.Concat(new[] { new Src { Alias = d.Alias?.Value, Row = dict } }).ToList();
                        }).ToList();
                    }
                case QualifiedJoin j:
                    {
                        var result = new List<List<Src>>();
                        var lefts = Source(j.FirstTableReference, left, outer);
                        var rightAlone = Source(j.SecondTableReference, new List<Src>(), outer);
                        var rightUsed = new bool[rightAlone.Count];
                        foreach (var l in lefts)
                        {
                            bool any = false;
                            for (int i = 0; i < rightAlone.Count; i++)
                            {
                                var combined = l.Concat(rightAlone[i]).ToList();
                                if (Test(j.SearchCondition, new Ctx { Row = combined, Outer = outer }) == true) { any = true; rightUsed[i] = true; result.Add(combined); }
                            }
                            if (!any && (j.QualifiedJoinType == QualifiedJoinType.LeftOuter || j.QualifiedJoinType == QualifiedJoinType.FullOuter))
                                result.Add(l.Concat(Nulls(j.SecondTableReference)).ToList());
                        }
                        if (j.QualifiedJoinType == QualifiedJoinType.RightOuter || j.QualifiedJoinType == QualifiedJoinType.FullOuter)
                            for (int i = 0; i < rightAlone.Count; i++)
                                if (!rightUsed[i]) result.Add(left.Concat(Nulls(j.FirstTableReference)).Concat(rightAlone[i]).ToList());
                        return result;
                    }
                case UnqualifiedJoin u:
                    {
                        var result = new List<List<Src>>();
                        foreach (var l in Source(u.FirstTableReference, left, outer))
                        {
                            var rights = Source(u.SecondTableReference, l, outer);
                            result.AddRange(rights);
                            if (rights.Count == 0 && u.UnqualifiedJoinType == UnqualifiedJoinType.OuterApply) result.Add(l.Concat(Nulls(u.SecondTableReference)).ToList());
                        }
                        return result;
                    }
                case JoinParenthesisTableReference p: return Source(p.Join, left, outer);
                default: throw new NotSupportedException("The SQL Server stand-in can't read from a " + r.GetType().Name);
            }
        }

        IEnumerable<Src> Nulls(TableReference r)
        {
            switch (r)
            {
                case NamedTableReference n: var t = _db.Read(n.SchemaObject.BaseIdentifier.Value); return new[] { new Src { Alias = n.Alias?.Value ?? t.Name, Table = t } };
                case TableReferenceWithAlias a: return new[] { new Src { Alias = a.Alias?.Value } };
                case JoinTableReference j: return Nulls(j.FirstTableReference).Concat(Nulls(j.SecondTableReference));
                case JoinParenthesisTableReference p: return Nulls(p.Join);
                default: return new Src[0];
            }
        }

        // ---- INSERT, UPDATE, DELETE ----

        StandInTable Target(TableReference r)
        {
            if (!(r is NamedTableReference n)) throw new NotSupportedException("The SQL Server stand-in can only change a named table");
            _db.NotAView(n.SchemaObject.BaseIdentifier.Value);
            return _db.Table(n.SchemaObject.BaseIdentifier.Value);
        }

        static object Store(StandInTable t, string column, object value) =>
            t.Types.TryGetValue(column, out var type) ? Values.ConvertTo(value, type) : value;

        int Insert(InsertSpecification spec)
        {
            var table = Target(spec.Target);
            var columns = spec.Columns.Select(c => c.MultiPartIdentifier.Identifiers.Last().Value).ToList();
            if (columns.Count == 0) columns = table.Columns.Where(c => !string.Equals(c, table.IdentityColumn, StringComparison.OrdinalIgnoreCase)).ToList();
            List<object[]> rows;
            // DEFAULT in VALUES gives NULL here, not the column's default as in SQL Server.
            if (spec.InsertSource is ValuesInsertSource v) rows = v.RowValues.Select(rv => rv.ColumnValues.Select(e => Eval(e, new Ctx())).ToArray()).ToList();
            else if (spec.InsertSource is SelectInsertSource s) rows = Query(s.Select, null).Rows;
            else throw new NotSupportedException("The SQL Server stand-in can't insert from a " + spec.InsertSource.GetType().Name);
            foreach (var values in rows)
            {
                var row = StandInTable.NewRow();
                foreach (var c in table.Columns) row[c] = null;
                // Values beyond the column list are dropped and missing ones leave NULL, where SQL
                // Server refuses an insert whose value count differs from its column count.
                for (int i = 0; i < columns.Count && i < values.Length; i++) row[columns[i]] = Store(table, columns[i], values[i]);
                // An explicit identity value is stored as given, which SQL Server refuses unless
                // IDENTITY_INSERT is on for the table.
                if (table.IdentityColumn != null && row[table.IdentityColumn] == null)
                    row[table.IdentityColumn] = Store(table, table.IdentityColumn, _db.LastIdentity = table.NextIdentity(table.IdentityColumn));
                table.Insert(row);
            }
            return rows.Count;
        }

        /// <summary>The rows of the target table that the FROM/WHERE of an UPDATE or DELETE picks, each with its scope.</summary>
        List<KeyValuePair<Dictionary<string, object>, Ctx>> Picked(TableReference target, FromClause from, WhereClause where)
        {
            var table = Target(target);
            var name = ((NamedTableReference)target).SchemaObject.BaseIdentifier.Value;
            var rows = from == null
                ? table.Rows.Select(r => new List<Src> { new Src { Alias = name, Table = table, Row = r } }).ToList()
                : From(from.TableReferences, null);
            var picked = new List<KeyValuePair<Dictionary<string, object>, Ctx>>();
            var seen = new HashSet<Dictionary<string, object>>();
            foreach (var r in rows)
            {
                var ctx = new Ctx { Row = r };
                if (where != null && Test(where.SearchCondition, ctx) != true) continue;
                var src = r.FirstOrDefault(x => x.Table == table && x.Row != null && (Is(x, name) || from == null)) ?? r.FirstOrDefault(x => x.Table == table && x.Row != null);
                if (src != null && seen.Add(src.Row)) picked.Add(new KeyValuePair<Dictionary<string, object>, Ctx>(src.Row, ctx));
            }
            return picked;
        }

        int Update(UpdateSpecification spec)
        {
            var table = Target(spec.Target is NamedTableReference n && spec.FromClause != null ? Resolve(n, spec.FromClause) : spec.Target);
            var picked = Picked(spec.Target is NamedTableReference n2 && spec.FromClause != null ? Resolve(n2, spec.FromClause) : spec.Target, spec.FromClause, spec.WhereClause);
            foreach (var p in picked)
            {
                var changes = spec.SetClauses.OfType<AssignmentSetClause>().Select(a =>
                {
                    var col = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
                    var value = Eval(a.NewValue, p.Value);
                    if (a.AssignmentKind != AssignmentKind.Equals)
                    {
                        var op = a.AssignmentKind == AssignmentKind.AddEquals ? "+" : a.AssignmentKind == AssignmentKind.SubtractEquals ? "-"
                               : a.AssignmentKind == AssignmentKind.MultiplyEquals ? "*" : "/";
                        value = Values.Arithmetic(op, p.Key.TryGetValue(col, out var old) ? old : null, value);
                    }
                    return new KeyValuePair<string, object>(col, value);
                }).ToList();
                foreach (var c in changes) { table.AddColumn(c.Key); p.Key[c.Key] = Store(table, c.Key, c.Value); }
            }
            return picked.Count;
        }

        /// <summary>UPDATE a SET ... FROM T a JOIN ...: the target named by its alias is the table behind that alias.</summary>
        static TableReference Resolve(NamedTableReference target, FromClause from)
        {
            var alias = target.SchemaObject.BaseIdentifier.Value;
            foreach (var t in Named(from.TableReferences))
                if (string.Equals(t.Alias?.Value, alias, StringComparison.OrdinalIgnoreCase)) return t;
            return target;
        }

        static IEnumerable<NamedTableReference> Named(IEnumerable<TableReference> refs)
        {
            foreach (var r in refs)
                if (r is NamedTableReference n) yield return n;
                else if (r is JoinTableReference j) foreach (var x in Named(new[] { j.FirstTableReference, j.SecondTableReference })) yield return x;
                else if (r is JoinParenthesisTableReference p) foreach (var x in Named(new[] { p.Join })) yield return x;
        }

        int Delete(DeleteSpecification spec)
        {
            var target = spec.Target is NamedTableReference n && spec.FromClause != null ? Resolve(n, spec.FromClause) : spec.Target;
            var table = Target(target);
            var picked = new HashSet<Dictionary<string, object>>(Picked(target, spec.FromClause, spec.WhereClause).Select(p => p.Key));
            return table.Rows.RemoveAll(picked.Contains);
        }

        // ---- expressions ----

        static readonly string[] Aggregates = { "COUNT", "COUNT_BIG", "SUM", "MIN", "MAX", "AVG" };

        static bool HasAggregate(TSqlFragment e)
        {
            var finder = new AggregateFinder();
            e.Accept(finder);
            return finder.Found;
        }

        sealed class AggregateFinder : TSqlFragmentVisitor
        {
            public bool Found;
            public override void Visit(FunctionCall node) { if (Aggregates.Contains(node.FunctionName.Value.ToUpperInvariant())) Found = true; }
            public override void ExplicitVisit(ScalarSubquery node) { }
        }

        object Column(MultiPartIdentifier id, Ctx ctx)
        {
            var parts = id.Identifiers.Select(i => i.Value).ToList();
            var column = parts.Last();
            var alias = parts.Count > 1 ? parts[parts.Count - 2] : null;
            // An unqualified name found in several sources yields the first match rather than SQL
            // Server's error 209 (ambiguous column), and a name found nowhere yields NULL rather
            // than error 207 (invalid column).
            for (var c = ctx; c != null; c = c.Outer)
            {
                if (alias == null && c.Output != null && c.Output.TryGetValue(column, out var o)) return o;
                foreach (var src in c.Row)
                {
                    if (alias != null ? !Is(src, alias) : !(src.Row?.ContainsKey(column) == true || src.Table?.Columns.Contains(column, StringComparer.OrdinalIgnoreCase) == true)) continue;
                    return Read(src, column);
                }
            }
            return null;
        }

        object Variable(string name)
        {
            if (_variables.TryGetValue(name, out var v)) return v;
            if (_parameters.TryGetValue(name, out v)) return v;
            throw new StandInException(137, "Must declare the scalar variable \"" + name + "\".");
        }

        static Type SqlType(DataTypeReference t)
        {
            switch ((t as SqlDataTypeReference)?.SqlDataTypeOption ?? SqlDataTypeOption.NVarChar)
            {
                case SqlDataTypeOption.Int: return typeof(int);
                case SqlDataTypeOption.BigInt: return typeof(long);
                case SqlDataTypeOption.SmallInt: return typeof(short);
                case SqlDataTypeOption.TinyInt: return typeof(byte);
                case SqlDataTypeOption.Bit: return typeof(bool);
                case SqlDataTypeOption.Decimal: case SqlDataTypeOption.Numeric: case SqlDataTypeOption.Money: case SqlDataTypeOption.SmallMoney: return typeof(decimal);
                case SqlDataTypeOption.Float: return typeof(double);
                case SqlDataTypeOption.Real: return typeof(float);
                case SqlDataTypeOption.Date: case SqlDataTypeOption.DateTime: case SqlDataTypeOption.DateTime2: case SqlDataTypeOption.SmallDateTime: return typeof(DateTime);
                case SqlDataTypeOption.UniqueIdentifier: return typeof(Guid);
                case SqlDataTypeOption.VarBinary: case SqlDataTypeOption.Binary: return typeof(byte[]);
                default: return typeof(string);
            }
        }

        object Eval(ScalarExpression e, Ctx ctx)
        {
            switch (e)
            {
                case ColumnReferenceExpression c:
                    if (c.ColumnType == ColumnType.Wildcard) return 1;
                    return Column(c.MultiPartIdentifier, ctx);
                case IntegerLiteral i: return long.TryParse(i.Value, out var l) && l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                case NumericLiteral n: return decimal.Parse(n.Value, CultureInfo.InvariantCulture);
                case MoneyLiteral m: return decimal.Parse(m.Value, CultureInfo.InvariantCulture);
                case RealLiteral r: return double.Parse(r.Value, CultureInfo.InvariantCulture);
                case StringLiteral s: return s.Value;
                case NullLiteral _: case DefaultLiteral _: return null;
                case VariableReference v: return Variable(v.Name);
                case GlobalVariableExpression g:
                    if (g.Name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) return (decimal?)_db.LastIdentity;
                    // @@ROWCOUNT always reads 0 here, not the rows touched by the last statement,
                    // and any other @@ variable reads NULL.
                    if (g.Name.Equals("@@ROWCOUNT", StringComparison.OrdinalIgnoreCase)) return 0;
                    return null;
                case ParenthesisExpression p: return Eval(p.Expression, ctx);
                case UnaryExpression u:
                    {
                        var v = Eval(u.Expression, ctx);
                        return u.UnaryExpressionType == UnaryExpressionType.Negative ? Values.Arithmetic("-", 0, v)
                             : u.UnaryExpressionType == UnaryExpressionType.BitwiseNot ? Values.Call("BITWISENOT", new[] { v }) : v;
                    }
                case BinaryExpression b:
                    {
                        var x = Eval(b.FirstExpression, ctx); var y = Eval(b.SecondExpression, ctx);
                        switch (b.BinaryExpressionType)
                        {
                            case BinaryExpressionType.Add: return Values.Arithmetic("+", x, y);
                            case BinaryExpressionType.Subtract: return Values.Arithmetic("-", x, y);
                            case BinaryExpressionType.Multiply: return Values.Arithmetic("*", x, y);
                            case BinaryExpressionType.Divide: return Values.Arithmetic("/", x, y);
                            case BinaryExpressionType.Modulo: return Values.Arithmetic("%", x, y);
                            case BinaryExpressionType.BitwiseAnd: return Values.Call("BITWISEAND", new[] { x, y });
                            case BinaryExpressionType.BitwiseOr: return Values.Call("BITWISEOR", new[] { x, y });
                            default: return Values.Call("BITWISEXOR", new[] { x, y });
                        }
                    }
                case FunctionCall f: return Function(f, ctx);
                case LeftFunctionCall lf: return Values.Call("LEFT", lf.Parameters.Select(a => Eval(a, ctx)).ToArray());
                case RightFunctionCall rf: return Values.Call("RIGHT", rf.Parameters.Select(a => Eval(a, ctx)).ToArray());
                // Length, precision, scale and CONVERT's style are not passed on, so CAST('abc' AS
                // varchar(2)) stays 'abc' where SQL Server gives 'ab'.
                case CastCall c: return Values.ConvertTo(Eval(c.Parameter, ctx), SqlType(c.DataType));
                case ConvertCall c: return Values.ConvertTo(Eval(c.Parameter, ctx), SqlType(c.DataType));
                case TryCastCall c: try { return Values.ConvertTo(Eval(c.Parameter, ctx), SqlType(c.DataType)); } catch (FormatException) { return null; }
                case TryConvertCall c: try { return Values.ConvertTo(Eval(c.Parameter, ctx), SqlType(c.DataType)); } catch (FormatException) { return null; }
                case CoalesceExpression c: return c.Expressions.Select(x => Eval(x, ctx)).FirstOrDefault(x => x != null);
                case NullIfExpression n: return Values.Call("NULLIF", new[] { Eval(n.FirstExpression, ctx), Eval(n.SecondExpression, ctx) });
                case IIfCall i: return Test(i.Predicate, ctx) == true ? Eval(i.ThenExpression, ctx) : Eval(i.ElseExpression, ctx);
                case SearchedCaseExpression c:
                    foreach (var w in c.WhenClauses) if (Test(w.WhenExpression, ctx) == true) return Eval(w.ThenExpression, ctx);
                    return c.ElseExpression == null ? null : Eval(c.ElseExpression, ctx);
                case SimpleCaseExpression c:
                    {
                        var input = Eval(c.InputExpression, ctx);
                        foreach (var w in c.WhenClauses) if (Values.Comparison("=", input, Eval(w.WhenExpression, ctx)) == true) return Eval(w.ThenExpression, ctx);
                        return c.ElseExpression == null ? null : Eval(c.ElseExpression, ctx);
                    }
                case ScalarSubquery q:
                    {
                        // Several rows yield the first one's value here; SQL Server raises error
                        // 512.
                        var r = Query(q.QueryExpression, ctx);
                        return r.Rows.Count == 0 || r.Rows[0].Length == 0 ? null : r.Rows[0][0];
                    }
                default: throw new NotSupportedException("The SQL Server stand-in can't evaluate a " + e.GetType().Name);
            }
        }

        object Function(FunctionCall f, Ctx ctx)
        {
            var name = f.FunctionName.Value.ToUpperInvariant();
            // An OVER clause is ignored: the aggregate is taken over the whole group and, through
            // HasAggregate, makes the query grouped, where SQL Server computes a window value per
            // row.
            if (Aggregates.Contains(name))
            {
                var rows = ctx.Group ?? new List<List<Src>> { ctx.Row };
                var arg = f.Parameters.FirstOrDefault();
                var values = rows.Select(r => arg == null ? 1 : Eval(arg, new Ctx { Row = r, Outer = ctx.Outer }));
                return Values.Aggregate(name, values, f.UniqueRowFilter == UniqueRowFilter.Distinct);
            }
            // Both read _db.LastIdentity, so IDENT_CURRENT's table argument is ignored; SQL Server
            // keeps IDENT_CURRENT per table and SCOPE_IDENTITY per scope.
            if (name == "SCOPE_IDENTITY" || name == "IDENT_CURRENT") return (decimal?)_db.LastIdentity;
            var args = f.Parameters.Select((p, i) =>
                i == 0 && (name == "DATEADD" || name == "DATEDIFF" || name == "DATEPART") && p is ColumnReferenceExpression c
                    ? c.MultiPartIdentifier.Identifiers.Last().Value : Eval(p, ctx)).ToArray();
            return Values.Call(name, args);
        }

        bool? Test(BooleanExpression e, Ctx ctx)
        {
            switch (e)
            {
                case BooleanParenthesisExpression p: return Test(p.Expression, ctx);
                case BooleanNotExpression n: { var v = Test(n.Expression, ctx); return v == null ? null : !v; }
                case BooleanBinaryExpression b:
                    {
                        var l = Test(b.FirstExpression, ctx);
                        if (b.BinaryExpressionType == BooleanBinaryExpressionType.And) return l == false ? false : Values.And(l, Test(b.SecondExpression, ctx));
                        return l == true ? true : Values.Or(l, Test(b.SecondExpression, ctx));
                    }
                case BooleanComparisonExpression c:
                    {
                        var x = Eval(c.FirstExpression, ctx); var y = Eval(c.SecondExpression, ctx);
                        switch (c.ComparisonType)
                        {
                            case BooleanComparisonType.Equals: return Values.Comparison("=", x, y);
                            case BooleanComparisonType.NotEqualToBrackets: case BooleanComparisonType.NotEqualToExclamation: return Values.Comparison("<>", x, y);
                            case BooleanComparisonType.GreaterThan: return Values.Comparison(">", x, y);
                            case BooleanComparisonType.LessThan: return Values.Comparison("<", x, y);
                            case BooleanComparisonType.GreaterThanOrEqualTo: case BooleanComparisonType.NotLessThan: return Values.Comparison(">=", x, y);
                            default: return Values.Comparison("<=", x, y);
                        }
                    }
                case BooleanIsNullExpression n: return (Eval(n.Expression, ctx) == null) != n.IsNot;
                case LikePredicate l:
                    {
                        var v = Values.Like(Eval(l.FirstExpression, ctx), Eval(l.SecondExpression, ctx), l.EscapeExpression == null ? null : Eval(l.EscapeExpression, ctx) as string);
                        return l.NotDefined && v != null ? !v : v;
                    }
                case InPredicate i:
                    {
                        var v = Eval(i.Expression, ctx);
                        var list = i.Subquery != null ? Query(i.Subquery.QueryExpression, ctx).Rows.Select(r => r[0]) : i.Values.Select(x => Eval(x, ctx));
                        bool? r = false;
                        foreach (var x in list) r = Values.Or(r, Values.Comparison("=", v, x));
                        return i.NotDefined && r != null ? !r : r;
                    }
                case BooleanTernaryExpression t:
                    {
                        var v = Eval(t.FirstExpression, ctx);
                        var r = Values.And(Values.Comparison(">=", v, Eval(t.SecondExpression, ctx)), Values.Comparison("<=", v, Eval(t.ThirdExpression, ctx)));
                        return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween && r != null ? !r : r;
                    }
                case ExistsPredicate x: return Query(x.Subquery.QueryExpression, ctx).Rows.Count > 0;
                default: throw new NotSupportedException("The SQL Server stand-in can't test a " + e.GetType().Name);
            }
        }
    }
}
