/*
 * Builds WHERE-clause text from entity column enums. SqlFilterBuilder joins "column = value"
 * clauses with AND or OR and writes values as quoted literals. ParameterizedSqlFilterBuilder
 * instead replaces each value with a numbered @ParamN and records a SqlFilterParameter typed from
 * the column's ColumnEnum attribute. Its GetParameters returns the collection with
 * FilterExpression set to the joined text, which StoredProcedureProvider's paging overload places
 * after WHERE.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using GarteZa.Logistics.Entities;
#endregion

namespace GarteZa.Logistics.Data
{
	/// <summary>
	/// 提供带参数的查询条件
	/// </summary>
	public interface IFilterParameterCollection
	{
		SqlFilterParameterCollection GetParameters();
	}

	/// <summary>
	/// 查询条件中的一个参数，名为 @Param0、@Param1……，类型取自列枚举的 ColumnEnum
	/// </summary>
	public class SqlFilterParameter
	{
		private readonly ColumnEnumAttribute column;
		private readonly string value;
		private readonly int index;

		public SqlFilterParameter(Enum column, string value, int index)
		{
			this.column = EntityHelper.GetColumnEnum(column);
			this.value = value;
			this.index = index;
		}

		/// <summary>
		/// 不对应列的参数，按字符串传递
		/// </summary>
		public SqlFilterParameter(string value, int index)
		{
			this.value = value;
			this.index = index;
		}

		public string Name
		{
			// Index 0 gives "@Param0". The parameterized builder passes the collection's current
			// count, so names run from @Param0 in the order values are added.
			get { return "@Param" + index; }
		}

		public DbType DbType
		{
			// Without a column, as with the value-only constructor, the parameter is typed as a
			// string.
			get { return column == null ? DbType.String : column.DbType; }
		}

		public object GetValue()
		{
			// A null value becomes DBNull.Value so that it binds as a database NULL.
			return value == null ? (object)DBNull.Value : value;
		}
	}

	/// <summary>
	/// 查询条件的参数及引用这些参数的条件表达式
	/// </summary>
	public class SqlFilterParameterCollection : List<SqlFilterParameter>, IFilterParameterCollection
	{
		/// <summary>
		/// Starts empty, which StoredProcedureProvider reads as "no WHERE clause".
		/// </summary>
		private string filterExpression = string.Empty;

		public string FilterExpression
		{
			get { return filterExpression; }
			set { filterExpression = value; }
		}

		public SqlFilterParameterCollection GetParameters()
		{
			return this;
		}
	}

	/// <summary>
	/// 由列枚举拼出 WHERE 条件（不含 WHERE）
	/// </summary>
	public class SqlFilterBuilder<EntityColumn>
	{
		private readonly bool ignoreCase;
		private readonly bool useAnd;
		private readonly List<string> clauses = new List<string>();

		public SqlFilterBuilder() : this(false, true)
		{
		}

		public SqlFilterBuilder(bool ignoreCase) : this(ignoreCase, true)
		{
		}

		public SqlFilterBuilder(bool ignoreCase, bool useAnd)
		{
			this.ignoreCase = ignoreCase;
			this.useAnd = useAnd;
		}

		/// <summary>
		/// 加一个“列等于值”的条件
		/// </summary>
		public void AppendEquals(EntityColumn column, string value)
		{
			string name = EntityHelper.GetColumnEnum(column).Name;
			string valueExpression = GetValueExpression(column, value);
			// With ignoreCase, both sides are wrapped in UPPER: column Province and value x give
			// "UPPER(Province) = UPPER('x')".
			clauses.Add(ignoreCase
				? string.Format("UPPER({0}) = UPPER({1})", name, valueExpression)
				: string.Format("{0} = {1}", name, valueExpression));
		}

		/// <summary>
		/// 条件中值的写法：字符串常量
		/// </summary>
		protected virtual string GetValueExpression(EntityColumn column, string value)
		{
			// Single quotes are doubled, so O'Brien becomes 'O''Brien'. A null value throws
			// NullReferenceException here.
			return "'" + value.Replace("'", "''") + "'";
		}

		public override string ToString()
		{
			// With no clauses the result is an empty string.
			return string.Join(useAnd ? " AND " : " OR ", clauses.ToArray());
		}
	}

	/// <summary>
	/// 条件中的值作为参数传递
	/// </summary>
	public class ParameterizedSqlFilterBuilder<EntityColumn> : SqlFilterBuilder<EntityColumn>, IFilterParameterCollection
	{
		private readonly SqlFilterParameterCollection parameters = new SqlFilterParameterCollection();

		public ParameterizedSqlFilterBuilder() : base()
		{
		}

		public ParameterizedSqlFilterBuilder(bool ignoreCase) : base(ignoreCase)
		{
		}

		public ParameterizedSqlFilterBuilder(bool ignoreCase, bool useAnd) : base(ignoreCase, useAnd)
		{
		}

		protected override string GetValueExpression(EntityColumn column, string value)
		{
			// The cast goes through object because a generic type parameter cannot be cast
			// directly to Enum. A non-enum EntityColumn throws InvalidCastException here.
			SqlFilterParameter parameter = new SqlFilterParameter((Enum)(object)column, value, parameters.Count);
			parameters.Add(parameter);
			return parameter.Name;
		}

		public SqlFilterParameterCollection GetParameters()
		{
			// The expression is rebuilt from all clauses on each call, so clauses added later
			// appear only after calling it again.
			parameters.FilterExpression = ToString();
			return parameters;
		}
	}

	/// <summary>
	/// 排序子句的生成器；各实体的 SortBuilder 由它派生
	/// </summary>
	public class SqlSortBuilder<EntityColumn>
	{
		public SqlSortBuilder()
		{
		}
	}
}
