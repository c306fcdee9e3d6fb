// An in-memory stand-in for SQL Server, because SQL Server can't run here:
// runs the command trees EF6 hands a provider (queries, inserts, updates, deletes) over the in-memory tables.
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace SqlServerStandIn
{
    public sealed class TreeEvaluator
    {
        readonly StandInDatabase _db;
        readonly StandInParameterCollection _parameters;
        readonly Dictionary<string, object> _env = new Dictionary<string, object>();

        public TreeEvaluator(StandInDatabase db, StandInParameterCollection parameters) { _db = db; _parameters = parameters; }

        public StandInDataReader Execute(DbCommandTree tree)
        {
            _db.Register(tree.MetadataWorkspace);
            switch (tree)
            {
                case DbQueryCommandTree q: return Query(q.Query);
                case DbInsertCommandTree i: return Insert(i);
                case DbUpdateCommandTree u: return Update(u);
                case DbDeleteCommandTree d: return Delete(d);
                case DbFunctionCommandTree f:
                    // Every stored procedure call fails with error 2812 here, even for a procedure
                    // the model maps, where SQL Server runs the procedure it has.
                    throw new StandInException(2812, "Could not find stored procedure '" + (f.EdmFunction.StoreFunctionNameAttribute ?? f.EdmFunction.Name) + "'.");
                default: throw new NotSupportedException("The SQL Server stand-in can't run a " + tree.GetType().Name);
            }
        }

        static Type Clr(TypeUsage t) => (t?.EdmType as PrimitiveType)?.ClrEquivalentType;
        static string TableOf(EntitySetBase set) => (set as EntitySet)?.Table ?? set.Name;

        StandInDataReader Query(DbExpression query)
        {
            var element = ((CollectionType)query.ResultType.EdmType).TypeUsage;
            var rows = Coll(query);
            var names = new List<string>(); var types = new List<Type>();
            Columns(element, "", names, types);
            var data = rows.Select(r => { var o = new List<object>(); Flatten(r, element, o); return o.ToArray(); }).ToList();
            return new StandInDataReader(names.ToArray(), types.ToArray(), data);
        }

        static void Columns(TypeUsage t, string prefix, List<string> names, List<Type> types)
        {
            if (t.EdmType is StructuralType st)
                foreach (var m in st.Members) Columns(m.TypeUsage, prefix == "" ? m.Name : prefix + "_" + m.Name, names, types);
            else { names.Add(prefix == "" ? "C1" : prefix); types.Add(Clr(t)); }
        }

        static void Flatten(object v, TypeUsage t, List<object> into)
        {
            if (t.EdmType is StructuralType st)
                foreach (var m in st.Members) Flatten((v as Rec)?.Get(m.Name), m.TypeUsage, into);
            else into.Add(v);
        }

        // ---- data changes ----

        Rec RowRec(EntitySetBase set, Dictionary<string, object> row) =>
            new Rec(new Shape(set.ElementType.Members.Select(m => m.Name)),
                set.ElementType.Members.Select(m => row.TryGetValue(m.Name, out var v) ? Values.ConvertTo(v, Clr(m.TypeUsage)) : null).ToArray());

        StandInDataReader Returning(DbExpression returning, List<Rec> changed, int affected)
        {
            if (returning == null) return new StandInDataReader(new string[0], new Type[0], new List<object[]>(), affected);
            var names = new List<string>(); var types = new List<Type>();
            Columns(returning.ResultType, "", names, types);
            var data = changed.Select(r => { var o = new List<object>(); Flatten(r, returning.ResultType, o); return o.ToArray(); }).ToList();
            return new StandInDataReader(names.ToArray(), types.ToArray(), data, affected);
        }

        StandInDataReader Insert(DbInsertCommandTree tree)
        {
            var set = ((DbScanExpression)tree.Target.Expression).Target;
            _db.NotAView(TableOf(set));
            var table = _db.Table(TableOf(set));
            foreach (var m in set.ElementType.Members) table.AddColumn(m.Name);
            var row = StandInTable.NewRow();
            foreach (DbSetClause c in tree.SetClauses)
                row[((DbPropertyExpression)c.Property).Property.Name] = Eval(c.Value);
            var keys = (set.ElementType as EntityType)?.KeyMembers.Select(k => k.Name).ToList() ?? new List<string>();
            foreach (EdmProperty p in set.ElementType.Members.OfType<EdmProperty>())
            {
                if (row.ContainsKey(p.Name)) continue;
                var clr = Clr(p.TypeUsage);
                bool numeric = clr == typeof(int) || clr == typeof(long) || clr == typeof(short) || clr == typeof(decimal);
                // A numeric key left out of the set clauses is numbered as an identity even when
                // it is not marked Identity, where SQL Server would take the column's default or
                // NULL.
                if (numeric && (p.StoreGeneratedPattern == StoreGeneratedPattern.Identity || keys.Contains(p.Name)))
                    row[p.Name] = _db.LastIdentity = table.NextIdentity(p.Name);
                else if (clr == typeof(Guid) && p.StoreGeneratedPattern == StoreGeneratedPattern.Identity) row[p.Name] = Guid.NewGuid();
                else row[p.Name] = p.StoreGeneratedPattern == StoreGeneratedPattern.Computed ? Computed(clr) : null;
            }
            // No primary-key, NOT NULL or foreign-key rule is checked, so a duplicate key goes in
            // where SQL Server raises an error.
            table.Insert(row);
            var changed = new List<Rec>();
            if (tree.Returning != null) changed.Add((Rec)WithVar(tree.Target.VariableName, RowRec(set, row), () => Eval(tree.Returning)));
            return Returning(tree.Returning, changed, 1);
        }

        /// <summary>A computed column (rowversion, a date default) gets a fresh value on every insert and update.</summary>
        object Computed(Type clr) =>
            clr == typeof(byte[]) ? BitConverter.GetBytes(++_db.RowVersion) : clr == typeof(DateTime) ? DateTime.Now : (object)null;

        object WithVar(string name, object value, Func<object> f)
        {
            if (f == null) return null;
            var had = _env.TryGetValue(name, out var old);
            _env[name] = value;
            try { return f(); }
            finally { if (had) _env[name] = old; else _env.Remove(name); }
        }

        List<Dictionary<string, object>> Matching(DbExpressionBinding target, DbExpression predicate, out EntitySetBase set, out StandInTable table)
        {
            var s = set = ((DbScanExpression)target.Expression).Target;
            _db.NotAView(TableOf(set));
            table = _db.Table(TableOf(set));
            return table.Rows.Where(r => Values.Truth(WithVar(target.VariableName, RowRec(s, r), () => Eval(predicate))) == true).ToList();
        }

        StandInDataReader Update(DbUpdateCommandTree tree)
        {
            var rows = Matching(tree.Target, tree.Predicate, out var set, out var table);
            var changed = new List<Rec>();
            foreach (var row in rows)
            {
                var before = RowRec(set, row);
                var values = tree.SetClauses.Cast<DbSetClause>()
                    .Select(c => new { c, v = WithVar(tree.Target.VariableName, before, () => Eval(c.Value)) }).ToList();
                foreach (var x in values) row[((DbPropertyExpression)x.c.Property).Property.Name] = x.v;
                foreach (var p in set.ElementType.Members.OfType<EdmProperty>().Where(m => m.StoreGeneratedPattern == StoreGeneratedPattern.Computed && Clr(m.TypeUsage) == typeof(byte[])))
                    row[p.Name] = Computed(typeof(byte[]));
                if (tree.Returning != null) changed.Add((Rec)WithVar(tree.Target.VariableName, RowRec(set, row), () => Eval(tree.Returning)));
            }
            return Returning(tree.Returning, changed, rows.Count);
        }

        StandInDataReader Delete(DbDeleteCommandTree tree)
        {
            var rows = Matching(tree.Target, tree.Predicate, out _, out var table);
            var gone = new HashSet<Dictionary<string, object>>(rows);
            table.Rows.RemoveAll(gone.Contains);
            return Returning(null, null, rows.Count);
        }

        // ---- expressions ----

        List<object> Coll(DbExpression e)
        {
            var v = Eval(e);
            return v as List<object> ?? (v == null ? new List<object>() : new List<object> { v });
        }

        List<object> Each(DbExpressionBinding b, Func<object, IEnumerable<object>> f)
        {
            var result = new List<object>();
            foreach (var x in Coll(b.Expression)) result.AddRange((IEnumerable<object>)WithVar(b.VariableName, x, () => f(x).ToList()));
            return result;
        }

        bool True(DbExpression e) => Values.Truth(Eval(e)) == true;

        static Shape RowShape(TypeUsage collectionOrRow)
        {
            var t = collectionOrRow.EdmType is CollectionType ct ? ct.TypeUsage.EdmType : collectionOrRow.EdmType;
            return new Shape(((StructuralType)t).Members.Select(m => m.Name));
        }

        List<object> Sorted(List<object> input, string var, IList<DbSortClause> order)
        {
            var keyed = input.Select((x, i) => new { x, i, k = (object[])WithVar(var, x, () => order.Select(o => Eval(o.Expression)).ToArray()) }).ToList();
            keyed.Sort((a, b) =>
            {
                for (int j = 0; j < order.Count; j++)
                {
                    int c = Values.CompareNullsFirst(a.k[j], b.k[j]);
                    if (c != 0) return order[j].Ascending ? c : -c;
                }
                // Ties keep their input order, which SQL Server does not promise, so code may rely
                // here on an order that SQL Server can change.
                return a.i.CompareTo(b.i);
            });
            return keyed.Select(k => k.x).ToList();
        }

        public object Eval(DbExpression e)
        {
            switch (e.ExpressionKind)
            {
                case DbExpressionKind.Constant: return ((DbConstantExpression)e).Value;
                case DbExpressionKind.Null: return null;
                case DbExpressionKind.VariableReference: return _env[((DbVariableReferenceExpression)e).VariableName];
                case DbExpressionKind.ParameterReference:
                    _parameters.TryGetValue(((DbParameterReferenceExpression)e).ParameterName, out var pv);
                    return Values.ConvertTo(pv, Clr(e.ResultType));
                case DbExpressionKind.Property:
                    {
                        var p = (DbPropertyExpression)e;
                        return (Eval(p.Instance) as Rec)?.Get(p.Property.Name);
                    }
                case DbExpressionKind.Scan:
                    {
                        var set = ((DbScanExpression)e).Target;
                        var shape = new Shape(set.ElementType.Members.Select(m => m.Name));
                        var types = set.ElementType.Members.Select(m => Clr(m.TypeUsage)).ToArray();
                        var table = _db.Read(TableOf(set));
                        if (_db.Views.ContainsKey(table.Name))
                            foreach (var n in shape.Names.Where(n => !table.Columns.Contains(n, StringComparer.OrdinalIgnoreCase)))
                                throw new StandInException(207, "Invalid column name '" + n + "' (view " + table.Name + ").");
                        return table.Rows.Select(r => (object)new Rec(shape, shape.Names.Select((n, i) =>
                            r.TryGetValue(n, out var v) ? Values.ConvertTo(v, types[i]) : null).ToArray())).ToList();
                    }
                case DbExpressionKind.Filter:
                    {
                        var f = (DbFilterExpression)e;
                        return Each(f.Input, x => True(f.Predicate) ? new[] { x } : new object[0]);
                    }
                case DbExpressionKind.Project:
                    {
                        var p = (DbProjectExpression)e;
                        return Each(p.Input, x => new[] { Eval(p.Projection) });
                    }
                case DbExpressionKind.NewInstance:
                    {
                        var n = (DbNewInstanceExpression)e;
                        if (n.ResultType.EdmType is CollectionType) return n.Arguments.Select(Eval).ToList();
                        return new Rec(RowShape(n.ResultType), n.Arguments.Select(Eval).ToArray());
                    }
                case DbExpressionKind.Sort:
                    {
                        var s = (DbSortExpression)e;
                        return Sorted(Coll(s.Input.Expression), s.Input.VariableName, s.SortOrder);
                    }
                case DbExpressionKind.Skip:
                    {
                        var s = (DbSkipExpression)e;
                        return Sorted(Coll(s.Input.Expression), s.Input.VariableName, s.SortOrder).Skip(Convert.ToInt32(Eval(s.Count))).ToList();
                    }
                case DbExpressionKind.Limit:
                    {
                        var l = (DbLimitExpression)e;
                        return Coll(l.Argument).Take(Convert.ToInt32(Eval(l.Limit))).ToList();
                    }
                case DbExpressionKind.Element:
                    {
                        var first = Coll(((DbElementExpression)e).Argument).FirstOrDefault();
                        // Takes the first row and ignores the rest, where SQL Server raises error
                        // 512 when a subquery used as a value returns more than one row.
                        if (!(e.ResultType.EdmType is StructuralType) && first is Rec r && r.Values.Length == 1) return r.Values[0];
                        return first;
                    }
                case DbExpressionKind.IsEmpty: return Coll(((DbIsEmptyExpression)e).Argument).Count == 0;
                case DbExpressionKind.Distinct: return Coll(((DbDistinctExpression)e).Argument).Distinct(Values.KeyComparer.Instance).ToList();
                case DbExpressionKind.UnionAll: { var b = (DbBinaryExpression)e; return Coll(b.Left).Concat(Coll(b.Right)).ToList(); }
                case DbExpressionKind.Except: { var b = (DbBinaryExpression)e; return Coll(b.Left).Distinct(Values.KeyComparer.Instance).Except(Coll(b.Right), Values.KeyComparer.Instance).ToList(); }
                case DbExpressionKind.Intersect: { var b = (DbBinaryExpression)e; return Coll(b.Left).Distinct(Values.KeyComparer.Instance).Intersect(Coll(b.Right), Values.KeyComparer.Instance).ToList(); }
                case DbExpressionKind.InnerJoin:
                case DbExpressionKind.LeftOuterJoin:
                case DbExpressionKind.FullOuterJoin: return Join((DbJoinExpression)e);
                case DbExpressionKind.CrossJoin:
                    {
                        var c = (DbCrossJoinExpression)e;
                        var shape = RowShape(e.ResultType);
                        IEnumerable<object[]> acc = new[] { new object[0] };
                        foreach (var input in c.Inputs) { var items = Coll(input.Expression); acc = acc.SelectMany(a => items.Select(i => a.Concat(new[] { i }).ToArray())).ToList(); }
                        return acc.Select(a => (object)new Rec(shape, a)).ToList();
                    }
                case DbExpressionKind.CrossApply:
                case DbExpressionKind.OuterApply:
                    {
                        var a = (DbApplyExpression)e;
                        var shape = RowShape(e.ResultType);
                        return Each(a.Input, x =>
                        {
                            var ys = Coll(a.Apply.Expression);
                            if (ys.Count == 0 && e.ExpressionKind == DbExpressionKind.OuterApply) ys.Add(null);
                            return ys.Select(y => (object)new Rec(shape, new[] { x, y }));
                        });
                    }
                case DbExpressionKind.GroupBy: return GroupBy((DbGroupByExpression)e);
                case DbExpressionKind.Any:
                case DbExpressionKind.All:
                    {
                        var q = (DbQuantifierExpression)e;
                        var results = Each(q.Input, x => new[] { (object)Values.Truth(Eval(q.Predicate)) });
                        return e.ExpressionKind == DbExpressionKind.Any ? results.Any(r => (bool?)r == true) : results.All(r => (bool?)r == true);
                    }
                case DbExpressionKind.Case:
                    {
                        var c = (DbCaseExpression)e;
                        for (int i = 0; i < c.When.Count; i++) if (True(c.When[i])) return Values.ConvertTo(Eval(c.Then[i]), Clr(e.ResultType));
                        return Values.ConvertTo(Eval(c.Else), Clr(e.ResultType));
                    }
                case DbExpressionKind.Cast: return Values.ConvertTo(Eval(((DbCastExpression)e).Argument), Clr(e.ResultType));
                case DbExpressionKind.IsNull: return Eval(((DbIsNullExpression)e).Argument) == null;
                case DbExpressionKind.Not: { var v = Values.Truth(Eval(((DbNotExpression)e).Argument)); return v == null ? null : (object)!v.Value; }
                case DbExpressionKind.And:
                    {
                        var b = (DbBinaryExpression)e; var l = Values.Truth(Eval(b.Left));
                        return l == false ? false : Values.And(l, Values.Truth(Eval(b.Right)));
                    }
                case DbExpressionKind.Or:
                    {
                        var b = (DbBinaryExpression)e; var l = Values.Truth(Eval(b.Left));
                        return l == true ? true : Values.Or(l, Values.Truth(Eval(b.Right)));
                    }
                case DbExpressionKind.Equals: return Cmp("=", e);
                case DbExpressionKind.NotEquals: return Cmp("<>", e);
                case DbExpressionKind.LessThan: return Cmp("<", e);
                case DbExpressionKind.LessThanOrEquals: return Cmp("<=", e);
                case DbExpressionKind.GreaterThan: return Cmp(">", e);
                case DbExpressionKind.GreaterThanOrEquals: return Cmp(">=", e);
                case DbExpressionKind.Like:
                    {
                        var l = (DbLikeExpression)e;
                        return Values.Like(Eval(l.Argument), Eval(l.Pattern), Eval(l.Escape) as string);
                    }
                case DbExpressionKind.In:
                    {
                        var i = (DbInExpression)e; var item = Eval(i.Item);
                        if (item == null) return null;
                        bool? r = false;
                        foreach (var x in i.List) r = Values.Or(r, Values.Comparison("=", item, Eval(x)));
                        return r;
                    }
                case DbExpressionKind.Plus: return Arith("+", e);
                case DbExpressionKind.Minus: return Arith("-", e);
                case DbExpressionKind.Multiply: return Arith("*", e);
                case DbExpressionKind.Divide: return Arith("/", e);
                case DbExpressionKind.Modulo: return Arith("%", e);
                case DbExpressionKind.UnaryMinus:
                    {
                        var v = Eval(((DbArithmeticExpression)e).Arguments[0]);
                        return Values.ConvertTo(Values.Arithmetic("-", 0, v), Clr(e.ResultType));
                    }
                case DbExpressionKind.Function: return Function((DbFunctionExpression)e);
                // Treat and OfType pass values through and IsOf is always true, so every row
                // counts as every type of an inheritance hierarchy, where the SQL that EF
                // generates for SQL Server tests each type's discriminator or table.
                case DbExpressionKind.Treat: return Eval(((DbTreatExpression)e).Argument);
                case DbExpressionKind.OfType: return Eval(((DbOfTypeExpression)e).Argument);
                case DbExpressionKind.IsOf: return true;
                default: throw new NotSupportedException("The SQL Server stand-in can't evaluate a " + e.ExpressionKind + " expression");
            }
        }

        object Cmp(string op, DbExpression e)
        {
            var b = (DbComparisonExpression)e;
            return Values.Comparison(op, Eval(b.Left), Eval(b.Right));
        }

        object Arith(string op, DbExpression e)
        {
            var a = ((DbArithmeticExpression)e).Arguments;
            return Values.ConvertTo(Values.Arithmetic(op, Eval(a[0]), Eval(a[1])), Clr(e.ResultType));
        }

        object Function(DbFunctionExpression f)
        {
            var name = f.Function.Name;
            if (f.Arguments.Count == 1 && f.Arguments[0].ResultType.EdmType is CollectionType && Values.IsAggregate(name))
                return Values.ConvertTo(Values.Aggregate(name, Coll(f.Arguments[0]).Select(x => x is Rec r && r.Values.Length == 1 ? r.Values[0] : x), false), Clr(f.ResultType));
            return Values.ConvertTo(Values.Call(name, f.Arguments.Select(Eval).ToArray()), Clr(f.ResultType));
        }

        List<object> Join(DbJoinExpression j)
        {
            var shape = RowShape(j.ResultType);
            var left = Coll(j.Left.Expression); var right = Coll(j.Right.Expression);
            var result = new List<object>();
            var rightMatched = new bool[right.Count];
            foreach (var l in left)
            {
                bool any = false;
                for (int i = 0; i < right.Count; i++)
                {
                    var r = right[i];
                    var ok = WithVar(j.Left.VariableName, l, () => WithVar(j.Right.VariableName, r, () => True(j.JoinCondition)));
                    if ((bool)ok) { any = true; rightMatched[i] = true; result.Add(new Rec(shape, new[] { l, r })); }
                }
                if (!any && j.ExpressionKind != DbExpressionKind.InnerJoin) result.Add(new Rec(shape, new[] { l, null }));
            }
            if (j.ExpressionKind == DbExpressionKind.FullOuterJoin)
                for (int i = 0; i < right.Count; i++) if (!rightMatched[i]) result.Add(new Rec(shape, new[] { null, right[i] }));
            return result;
        }

        List<object> GroupBy(DbGroupByExpression g)
        {
            var shape = RowShape(g.ResultType);
            var input = Coll(g.Input.Expression);
            var groups = new List<KeyValuePair<object[], List<object>>>();
            var index = new Dictionary<object, List<object>>(Values.KeyComparer.Instance);
            foreach (var x in input)
            {
                var key = (object[])WithVar(g.Input.VariableName, x, () => g.Keys.Select(Eval).ToArray());
                if (!index.TryGetValue(key, out var list))
                {
                    index[key] = list = new List<object>();
                    groups.Add(new KeyValuePair<object[], List<object>>(key, list));
                }
                list.Add(x);
            }
            if (g.Keys.Count == 0 && groups.Count == 0) groups.Add(new KeyValuePair<object[], List<object>>(new object[0], new List<object>()));
            var result = new List<object>();
            foreach (var grp in groups)
            {
                var values = grp.Key.ToList();
                foreach (var agg in g.Aggregates)
                {
                    var args = grp.Value.Select(x => WithVar(g.Input.GroupVariableName, x, () => agg.Arguments.Count == 0 ? 1 : Eval(agg.Arguments[0]))).ToList();
                    if (agg is DbFunctionAggregate fa)
                        values.Add(Values.ConvertTo(Values.Aggregate(fa.Function.Name, args, fa.Distinct), Clr(agg.ResultType)));
                    else values.Add(args);
                }
                result.Add(new Rec(shape, values.ToArray()));
            }
            return result;
        }
    }
}
