/*
 * Collects failed field checks on top of Result and turns them into one HTML message.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace CYDAREL.Basic
{
    /// <summary>
    /// 验证结果：只保留验证失败的项目，有失败项目时 Successful 为 false
    /// </summary>
    [Serializable]
    public class ValidatorResult : Result
    {
        private readonly List<ValidatorResultItem> _items = new List<ValidatorResultItem>();

        public IEnumerable<ValidatorResultItem> Items
        {
            get { return _items; }
        }

        public void InsertItem(string fieldName, string message)
        {
            InsertItem(new ValidatorResultItem() { FieldName = fieldName, Message = message });
        }

        public void InsertItem(ValidatorResultItem item)
        {
            // Passing items are dropped, and any failing one sets Successful to false, which
            // nothing here sets back.
            if (item.Successful)
                return;
            _items.Add(item);
            Successful = false;
        }

        /// <summary>
        /// 各失败项目的信息，每项一行；没有项目时为 Message
        /// </summary>
        public string HTMLErrorMessage
        {
            get
            {
                if (_items.Count == 0)
                    return Message;
                // Example: the messages "Name required" and "Too long" give Name required<br/>Too
                // long.
                return string.Join("<br/>", _items.Select(o => o.Message));
            }
        }
    }
}
