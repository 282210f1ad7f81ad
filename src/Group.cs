/*
 * Wraps a titled list of items for the grouped selector on the list page. The constructor copies
 * the given items into a new List, enumeration goes straight to that list, and two groups count as
 * equal when their titles match.
 */
using System;
using System.Collections.Generic;

namespace ExchangeRateQuery
{
    public class Group<T> : IEnumerable<T>
    {
        public string Title { get; set; }
        public IList<T> Items { get; set; }

        public Group(string name, IEnumerable<T> items)
        {
            this.Title = name;
            this.Items = new List<T>(items);
        }

        public override bool Equals(object obj)
        {
            Group<T> that = obj as Group<T>;
            return (that != null) && (this.Title.Equals(that.Title));
        }

        public IEnumerator<T> GetEnumerator()
        {
            return Items.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return Items.GetEnumerator();
        }
    }
}
