/*
 * Shared option enums and event data for the data layer. LoadPolicy covers records that meet
 * tracked entities, the two deep enums cover child entities, and CommandEventArgs carries the
 * command, the calling method name and an optional parameter to DataRequesting and DataRequested
 * handlers.
 */
using System;
using System.Data.Common;

namespace GarteZa.Logistics.Data
{
	/// <summary>
	/// 读入的记录遇到已跟踪的实体时怎样处理
	/// </summary>
	public enum LoadPolicy
	{
		/// <summary>
		/// 只覆盖未修改的实体，保留本地修改
		/// </summary>
		PreserveChanges,
		/// <summary>
		/// 用数据库的值覆盖
		/// </summary>
		DiscardChanges
	}

	/// <summary>
	/// 深度载入子实体的方式
	/// </summary>
	public enum DeepLoadType
	{
		IncludeChildren,
		ExcludeChildren
	}

	/// <summary>
	/// 深度保存子实体的方式
	/// </summary>
	public enum DeepSaveType
	{
		IncludeChildren,
		ExcludeChildren
	}

	/// <summary>
	/// 一次深度载入或保存中已处理的实体
	/// </summary>
	public class DeepSession
	{
	}

	/// <summary>
	/// 数据提供者执行命令前后的事件参数
	/// </summary>
	public class CommandEventArgs : EventArgs
	{
		private readonly DbCommand command;
		private readonly string methodName;
		private readonly object parameter;

		/// <summary>
		/// The two-argument form leaves Parameter null.
		/// </summary>
		public CommandEventArgs(DbCommand command, string methodName)
			: this(command, methodName, null)
		{
		}

		public CommandEventArgs(DbCommand command, string methodName, object parameter)
		{
			this.command = command;
			this.methodName = methodName;
			this.parameter = parameter;
		}

		public DbCommand Command { get { return command; } }
		public string MethodName { get { return methodName; } }
		public object Parameter { get { return parameter; } }
	}
}
