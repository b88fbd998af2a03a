/*
 * Process-wide identity map and entity helpers. EntityManager keeps one entity per tracking key in
 * a locked static dictionary. LocateOrCreate returns the tracked instance when one of the right
 * type exists; otherwise it creates a new entity and, if asked, registers it. EntityLocator builds
 * those keys from the type name and key values. EntityHelper copies objects by binary
 * serialization and reads ColumnEnum attributes, and EntityPropertyComparer orders objects by a
 * named public property.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;

namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// 按跟踪键保存已载入的实体，使同一记录只对应一个实例
	/// </summary>
	public static class EntityManager
	{
		/// <summary>
		/// Shared by all threads; each access locks on the dictionary itself.
		/// </summary>
		private static readonly Dictionary<string, IEntity> tracked = new Dictionary<string, IEntity>();
		/// <summary>
		/// Only stored here; nothing in this class reads it.
		/// </summary>
		private static bool trackChangedEntities;

		/// <summary>
		/// 为假时，已跟踪的实体一经修改即停止跟踪
		/// </summary>
		public static bool TrackChangedEntities
		{
			get { return trackChangedEntities; }
			set { trackChangedEntities = value; }
		}

		/// <summary>
		/// 取出跟踪键对应的实体；没有时新建一个，track 为真时开始跟踪它
		/// </summary>
		/// <param name="key">跟踪键，如 "ProductBarCode|A1"</param>
		/// <param name="typeString">实体类型名</param>
		/// <param name="entityFactoryType">创建实体的类型；为 null 或不是 T 的子类时直接创建 T</param>
		/// <param name="isLocatorEnabled">是否跟踪</param>
		public static T LocateOrCreate<T>(string key, string typeString, Type entityFactoryType, bool isLocatorEnabled) where T : class, IEntity, new()
		{
			IEntity entity;
			lock (tracked)
			{
				// A tracked entity of another type under the same key is not returned; the new
				// instance replaces it below.
				if (isLocatorEnabled && key != null && tracked.TryGetValue(key, out entity) && entity is T)
					return (T)entity;
			}
			// The factory type is used only if it is assignable to T; otherwise T's parameterless
			// constructor is used.
			T created = entityFactoryType != null && typeof(T).IsAssignableFrom(entityFactoryType)
				? (T)Activator.CreateInstance(entityFactoryType)
				: new T();
			if (isLocatorEnabled && key != null)
			{
				// The lookup and the registration take the lock separately, and the indexer
				// overwrites any entry already under the key.
				lock (tracked)
				{
					tracked[key] = created;
				}
				created.IsEntityTracked = true;
			}
			return created;
		}

		/// <summary>
		/// 停止跟踪该键的实体
		/// </summary>
		public static bool StopTracking(string key)
		{
			if (key == null)
				return false;
			lock (tracked)
			{
				IEntity entity;
				if (!tracked.TryGetValue(key, out entity))
					return false;
				entity.IsEntityTracked = false;
				// The flag is cleared before removal, so the released entity no longer reports
				// itself as tracked.
				return tracked.Remove(key);
			}
		}
	}

	/// <summary>
	/// 实体跟踪键
	/// </summary>
	public static class EntityLocator
	{
		/// <summary>
		/// 由类型名和主键值组成跟踪键，如 "ProductBarCode|A1"
		/// </summary>
		public static string ConstructKeyFromPkItems(Type type, params object[] pkItems)
		{
			StringBuilder sb = new StringBuilder(type.Name);
			// Each item is appended through its ToString after a '|' separator: typeof(EntityBase)
			// with items 1 and 2 gives "EntityBase|1|2".
			foreach (object item in pkItems)
				sb.Append("|").Append(item);
			return sb.ToString();
		}
	}

	/// <summary>
	/// 实体的辅助方法
	/// </summary>
	public static class EntityHelper
	{
		/// <summary>
		/// 深复制：经序列化复制整个对象图
		/// </summary>
		public static T Clone<T>(T entity)
		{
			// The whole object graph must be serializable. NonSerialized fields, such as
			// EntityBase's validation rules and event handlers, come back empty in the copy.
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, entity);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}

		/// <summary>
		/// 由成员名取枚举值
		/// </summary>
		public static T GetEnumValue<T>(string name)
		{
			// Matching is case-sensitive, and an unknown name throws ArgumentException.
			return (T)Enum.Parse(typeof(T), name);
		}

		/// <summary>
		/// 列枚举成员的 ColumnEnum 特性
		/// </summary>
		public static ColumnEnumAttribute GetColumnEnum(object column)
		{
			// Finds the enum field by its member name. The result is null if that member has no
			// ColumnEnum attribute.
			FieldInfo field = column.GetType().GetField(column.ToString());
			return (ColumnEnumAttribute)Attribute.GetCustomAttribute(field, typeof(ColumnEnumAttribute));
		}
	}

	/// <summary>
	/// 实体值的转换
	/// </summary>
	public static class EntityUtil
	{
		public static object ChangeType(object value, Type conversionType)
		{
			// Convert.ChangeType needs an IConvertible value, and converting null to a value type
			// throws.
			return Convert.ChangeType(value, conversionType);
		}
	}

	/// <summary>
	/// 按某个属性的值比较两个实体，null 排在前面
	/// </summary>
	public class EntityPropertyComparer : IComparer
	{
		private readonly string propertyName;

		public EntityPropertyComparer(string propertyName)
		{
			this.propertyName = propertyName;
		}

		public int Compare(object x, object y)
		{
			object a = GetValue(x);
			object b = GetValue(y);
			// Comparer.Default orders null before any value and otherwise needs IComparable
			// values.
			return Comparer.Default.Compare(a, b);
		}

		private object GetValue(object entity)
		{
			if (entity == null)
				return null;
			// The property is looked up on each object's runtime type, so objects of different
			// types can be compared as long as each has the property.
			PropertyInfo property = entity.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
			return property.GetValue(entity, null);
		}
	}
}
