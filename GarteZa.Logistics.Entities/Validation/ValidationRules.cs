/*
 * Per-entity validation built from rule handlers paired with argument objects. ValidateRules calls
 * each handler in the order added, passing the shared target. Any args whose handler returned
 * false go on the broken list, and GetBrokenRulesString joins the Description each failing handler
 * wrote. CommonRules handlers read the named public property by reflection.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

namespace GarteZa.Logistics.Entities.Validation
{
	/// <summary>
	/// 验证规则的参数：属性名、显示名和未通过时的说明
	/// </summary>
	public class ValidationRuleArgs
	{
		private string propertyName;
		private string friendlyName;
		private string description;

		public ValidationRuleArgs(string propertyName, string friendlyName)
		{
			this.propertyName = propertyName;
			this.friendlyName = friendlyName;
		}

		public string PropertyName
		{
			get { return propertyName; }
		}

		public string FriendlyName
		{
			get { return friendlyName; }
		}

		public string Description
		{
			get { return description; }
			set { description = value; }
		}
	}

	/// <summary>
	/// 常用验证规则
	/// </summary>
	public static class CommonRules
	{
		/// <summary>
		/// 最大长度规则的参数
		/// </summary>
		public class MaxLengthRuleArgs : ValidationRuleArgs
		{
			private int maxLength;

			public MaxLengthRuleArgs(string propertyName, string friendlyName, int maxLength)
				: base(propertyName, friendlyName)
			{
				this.maxLength = maxLength;
			}

			public int MaxLength
			{
				get { return maxLength; }
			}
		}

		/// <summary>
		/// 属性值不能为空
		/// </summary>
		public static bool NotNull(object target, ValidationRuleArgs e)
		{
			if (GetValue(target, e.PropertyName) != null)
				return true;
			// Description is written only on failure. A rule that later passes keeps its old text
			// but is no longer on the broken list.
			e.Description = string.Format("{0} cannot be null.", e.FriendlyName);
			return false;
		}

		/// <summary>
		/// 字符串属性的长度不能超过规定值
		/// </summary>
		public static bool StringMaxLength(object target, ValidationRuleArgs e)
		{
			// Requires MaxLengthRuleArgs and a string property; any other args type or property
			// type makes the cast throw InvalidCastException. With max 10, null and "abc" pass,
			// while an 11-character value fails.
			int max = ((MaxLengthRuleArgs)e).MaxLength;
			string value = (string)GetValue(target, e.PropertyName);
			if (value == null || value.Length <= max)
				return true;
			e.Description = string.Format("{0} can not exceed {1} characters.", e.FriendlyName, max);
			return false;
		}

		private static object GetValue(object target, string propertyName)
		{
			// GetProperty returns null when there is no public instance property of that name, so
			// the following GetValue call throws NullReferenceException.
			return target.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public).GetValue(target, null);
		}
	}

	/// <summary>
	/// 一个实体的验证规则及未通过的规则
	/// </summary>
	public class ValidationRules
	{
		private class Rule
		{
			public ValidationRuleHandler Handler;
			public ValidationRuleArgs Args;
		}

		private readonly object target;
		private readonly List<Rule> rules = new List<Rule>();
		private readonly List<ValidationRuleArgs> brokenRules = new List<ValidationRuleArgs>();

		public ValidationRules(object target)
		{
			this.target = target;
		}

		public void AddRule(ValidationRuleHandler handler, ValidationRuleArgs args)
		{
			Rule rule = new Rule();
			rule.Handler = handler;
			rule.Args = args;
			rules.Add(rule);
		}

		/// <summary>
		/// 执行全部规则
		/// </summary>
		public void ValidateRules()
		{
			// Cleared first, so the broken list reflects only the latest run rather than
			// accumulating across runs.
			brokenRules.Clear();
			foreach (Rule rule in rules)
			{
				if (!rule.Handler(target, rule.Args))
					brokenRules.Add(rule.Args);
			}
		}

		/// <summary>
		/// 未通过的规则的说明，每条一行
		/// </summary>
		public string GetBrokenRulesString()
		{
			StringBuilder sb = new StringBuilder();
			foreach (ValidationRuleArgs args in brokenRules)
				sb.Append(args.Description).Append(Environment.NewLine);
			return sb.ToString();
		}
	}
}
