/*
 * Gives a string-keyed dictionary case-insensitive access by lowercasing each key with ToLower
 * before it reaches the base Dictionary, so entries are stored under lowercase keys. The indexer
 * getter returns default(T) instead of throwing when a key is missing. Add replaces the value of
 * an existing key instead of throwing. GetString, GetInt and GetDecimal read a value and convert
 * it, falling back to an empty string or zero when the key is missing, the value is null, or
 * conversion fails. These members hide the base ones rather than override them, so code holding
 * the table as a Dictionary<string, T> reaches the base members and skips the lowercasing.
 */
using System;
using System.Collections.Generic;

namespace EVDADOR.Utils
{
    /// <summary>
    /// key为String，但是不区分大小写
    /// 
    /// 那么请不要认为此类为常规版的 Dictionary&lt;string,T&gt;.
    /// 这是一个不区分大小写的哈西表
    /// </summary>
    public class IgnoreCaseTable<T> : Dictionary<string, T>
    {
        /// <summary>
        /// 不区分大小写
        /// </summary>
        public new T this[string key]
        {
            get
            {
                // A null key throws here; lowercasing uses the current culture, so "Key" and "KEY"
                // both map to "key".
                string key_ = key.ToLower();                //键

                if (!base.ContainsKey(key_))                //如果不存在
                    return default(T);                      //返回值的类型对应的默认值

                return base[key_];                          //返回找到的(第1个)
            }
            set
            {
                //以小写作为key,如果存在,会直接替换。
                string key_ = key.ToLower();                //键

                // The base indexer adds or replaces, so setting "Name" after "NAME" leaves a
                // single entry.
                base[key_] = value;                         //索引器
            }
        }

        /// <summary>
        /// 不区分大小写。如果已存在此Key，则直接替换其值。
        /// </summary>
        public void Add(string key, T item)
        {
            string key_ = key.ToLower();                //键
            if (base.ContainsKey(key_))                 //如果存在
                base[key_] = item;                      //直接替换
            else
                base.Add(key_, item);                   //添加元素
        }

        /// <summary>
        /// 不区分大小写。
        /// </summary>
        public new bool ContainsKey(string key)
        {
            String key_ = key.ToLower();           //键
            return base.ContainsKey(key_);         //索引器
        }

        /// <summary>
        /// 根据Key取相应的值。若没有此Key或其值为空，则返回 “”
        /// </summary>
        public string GetString(string key)
        {
            string key_ = key.ToLower();           //键
            if (!base.ContainsKey(key_))          //如果找不到，
                return "";                         //返回空字符串

            object obj = base[key_];                //找到的(第1个)
            if (obj == null)                        //值如果为NULL
                obj = "";                           //返回空字符串
            // Non-string values are formatted, so a stored 12 comes back as "12".
            return Convert.ToString(obj);           //转为String类型返回
        }

        /// <summary>
        /// 根据Key取相应的值。若没有此Key或其值为空，则返回 0
        /// </summary>
        public int GetInt(string key)
        {
            string key_ = key.ToLower();           //键
            if (!base.ContainsKey(key_))          //如果找不到，
                return 0;                         //不存在此Key，则返回 0

            object obj = base[key_];                //找到的(第1个)
            if (obj == null)                        //值如果为NULL
                obj = 0;                            //返回 0
            try
            {
                // A string such as "12" parses to 12, and a double 3.6 rounds to 4.
                return Convert.ToInt32(obj);        //转为int类型返回
            }
            catch
            {
                // Any conversion exception ends here, so "abc" or a value beyond int range yields
                // 0.
                return 0;                           //除非特殊情况，否则，不要在Add 时对其值做类型转换
            }
        }

        /// <summary>
        /// 根据Key取相应的值。若没有此Key或其值为空，则返回 0
        /// </summary>
        public decimal GetDecimal(string key)
        {
            string key_ = key.ToLower();           //键
            if (!base.ContainsKey(key_))          //如果找不到，
                return decimal.Zero;              //返回 0

            object obj = base[key_];                //找到的(第1个)
            if (obj == null)                        //值如果为NULL
                obj = 0;                            //返回 0

            try
            {
                return Convert.ToDecimal(obj);      //转为decimal类型返回
            }
            catch
            {
                return decimal.Zero;                //除非特殊情况，否则，不要在Add 时对其值做类型转换
            }
        }

        /// <summary>
        ///  删除指定的Key。
        ///  当多个线程操作该变量表时，可能会使另一线程抛出异常。
        /// </summary>
        public bool Remove(string key)
        {
            string key_ = key.ToLower();           //键
            // Returns false when no lowercased key matches, so removing "X" deletes an entry added
            // as "x".
            return base.Remove(key_);              //把Key 删除时要小写
        }
    }
}
