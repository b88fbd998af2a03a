/*
 * Attributes placed on enum members. EnumTextValue gives a display text. ColumnEnum describes the
 * database column that a column-enum member maps to: its name, CLR type and DbType, key and
 * identity flags, nullability and length. EntityHelper.GetColumnEnum reads ColumnEnum back, and
 * the SQL builders use its Name and DbType.
 */
using System;
using System.Data;

namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// 枚举成员的显示文本
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class EnumTextValueAttribute : Attribute
	{
		private readonly string text;

		public EnumTextValueAttribute(string text)
		{
			this.text = text;
		}

		public string Text
		{
			get { return text; }
		}
	}

	/// <summary>
	/// 列枚举成员对应的数据库列
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)]
	public class ColumnEnumAttribute : Attribute
	{
		private readonly string name;
		private readonly Type systemType;
		private readonly DbType dbType;
		private readonly bool isPrimaryKey;
		private readonly bool isIdentity;
		private readonly bool allowDbNull;
		private readonly int length;

		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull, int length)
		{
			this.name = name;
			this.systemType = systemType;
			this.dbType = dbType;
			this.isPrimaryKey = isPrimaryKey;
			this.isIdentity = isIdentity;
			this.allowDbNull = allowDbNull;
			this.length = length;
		}

		/// <summary>
		/// Columns without a length, such as integers, get -1.
		/// </summary>
		public ColumnEnumAttribute(string name, Type systemType, DbType dbType, bool isPrimaryKey, bool isIdentity, bool allowDbNull)
			: this(name, systemType, dbType, isPrimaryKey, isIdentity, allowDbNull, -1)
		{
		}

		public string Name { get { return name; } }
		public Type SystemType { get { return systemType; } }
		public DbType DbType { get { return dbType; } }
		public bool IsPrimaryKey { get { return isPrimaryKey; } }
		public bool IsIdentity { get { return isIdentity; } }
		public bool AllowDbNull { get { return allowDbNull; } }
		public int Length { get { return length; } }
	}
}
