/*
 * Holds the entity-state enums, the interfaces that entities and keys implement, and EntityBase.
 * EntityBase keeps a tracking flag and an event-suppression flag, and derives IsDirty and
 * IsDeleted from the abstract EntityState. It raises PropertyChanging and PropertyChanged unless
 * suppressed, and creates its validation rules on first use. Table metadata, state storage and
 * per-column change checks are left to derived classes.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml.Serialization;
using GarteZa.Logistics.Entities.Validation;

namespace GarteZa.Logistics.Entities
{
	/// <summary>
	/// 实体的状态：新增、未修改、已修改、已删除
	/// </summary>
	[Serializable]
	public enum EntityState
	{
		/// <summary>
		/// Unchanged is 0, so default(EntityState) does not count as dirty.
		/// </summary>
		Unchanged = 0,
		Added = 1,
		Changed = 2,
		Deleted = 3
	}

	/// <summary>
	/// 实体的保存方式：全部字段或仅修改过的字段
	/// </summary>
	[Serializable]
	public enum EntitySaveType
	{
		Full = 0,
		Dynamic = 1
	}

	/// <summary>
	/// 所有实体共有的成员
	/// </summary>
	public interface IEntity
	{
		EntityState EntityState { get; set; }
		bool IsEntityTracked { get; set; }
		object ParentCollection { get; set; }
	}

	/// <summary>
	/// 实体主键
	/// </summary>
	public interface IEntityKey
	{
		void Load(IDictionary values);
		IDictionary ToDictionary();
	}

	/// <summary>
	/// 带主键的实体
	/// </summary>
	public interface IEntityId<EntityKey> : IEntity where EntityKey : IEntityKey
	{
		EntityKey EntityId { get; set; }
	}

	/// <summary>
	/// 复制时共用已复制对象表的克隆
	/// </summary>
	public interface ICloneableEx
	{
		object Clone(IDictionary existingCopies);
	}

	/// <summary>
	/// 实体主键的基类
	/// </summary>
	[Serializable]
	public abstract class EntityKeyBase : IEntityKey
	{
		public abstract void Load(IDictionary values);
		public abstract IDictionary ToDictionary();
	}

	/// <summary>
	/// 实体的基类：状态跟踪、属性变更通知与有效性验证
	/// </summary>
	[Serializable]
	public abstract class EntityBase : IEntity, INotifyPropertyChanged, INotifyPropertyChanging
	{
		/// <summary>
		/// Not serialized, so after deserialization the ValidationRules getter rebuilds the rules.
		/// </summary>
		[NonSerialized]
		private ValidationRules validationRules;
		private bool suppressEntityEvents;
		private bool isEntityTracked;

		/// <summary>
		/// 由绑定列表新建、尚未结束编辑的行
		/// </summary>
		protected bool bindingIsNew;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		[field: NonSerialized]
		public event PropertyChangingEventHandler PropertyChanging;

		[XmlIgnore, Browsable(false)]
		public abstract string TableName { get; }

		[XmlIgnore, Browsable(false)]
		public abstract string[] TableColumns { get; }

		[XmlIgnore, Browsable(false)]
		public abstract EntityState EntityState { get; set; }

		[XmlIgnore, Browsable(false)]
		public abstract string EntityTrackingKey { get; set; }

		[XmlIgnore, Browsable(false)]
		public abstract object ParentCollection { get; set; }

		public abstract void CancelChanges();

		public abstract bool IsPropertyChanged(string columnName);

		/// <summary>
		/// 为真时不触发列变更事件，也不通知所在列表
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public bool SuppressEntityEvents
		{
			get { return suppressEntityEvents; }
			set { suppressEntityEvents = value; }
		}

		[XmlIgnore, Browsable(false)]
		public bool IsEntityTracked
		{
			get { return isEntityTracked; }
			set { isEntityTracked = value; }
		}

		[XmlIgnore, Browsable(false)]
		public bool IsDirty
		{
			// Any state other than Unchanged counts, including Added and Deleted.
			get { return EntityState != EntityState.Unchanged; }
		}

		[XmlIgnore, Browsable(false)]
		public bool IsDeleted
		{
			get { return EntityState == EntityState.Deleted; }
		}

		/// <summary>
		/// 接受当前值：实体变为未修改
		/// </summary>
		public virtual void AcceptChanges()
		{
			EntityState = EntityState.Unchanged;
		}

		#region Validation

		/// <summary>
		/// 实体的验证规则，首次使用时由 AddValidationRules 填入
		/// </summary>
		[XmlIgnore, Browsable(false)]
		protected ValidationRules ValidationRules
		{
			// The field is assigned before AddValidationRules runs, so an override that reads
			// ValidationRules gets this same instance instead of recursing. The rules are built
			// once per instance, and again after deserialization.
			get
			{
				if (validationRules == null)
				{
					validationRules = new ValidationRules(this);
					AddValidationRules();
				}
				return validationRules;
			}
		}

		/// <summary>
		/// Override to add rules; the base class adds none.
		/// </summary>
		protected virtual void AddValidationRules()
		{
		}

		/// <summary>
		/// 所有未通过的验证规则的说明，每条一行；全部通过时为空串
		/// </summary>
		[XmlIgnore, Browsable(false)]
		public string Error
		{
			get
			{
				// Rules are validated on every read, so Error reflects the current values.
				ValidationRules.ValidateRules();
				return ValidationRules.GetBrokenRulesString();
			}
		}

		#endregion

		#region Property Change Notification

		protected virtual void OnPropertyChanging(string propertyName)
		{
			// Suppression applies to both events.
			if (!SuppressEntityEvents && PropertyChanging != null)
				PropertyChanging(this, new PropertyChangingEventArgs(propertyName));
		}

		protected virtual void OnPropertyChanged(string propertyName)
		{
			if (!SuppressEntityEvents && PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion
	}
}
