/*
 * Keeps people in a Hashtable keyed by name and adds queries over them: ranking by skill,
 * best-skill lookup, trait checks and lookup by name. Add, Remove and Replace all work through the
 * name key, so two people with the same name cannot both be held. Enumeration, ToArray, First and
 * the int indexer all follow the Hashtable's own order, which is unspecified and may change as
 * entries are added or removed. A nested enumerator lets foreach walk the values as Person.
 */
using System;
using System.Collections.Generic;
using Entrepreneur.World;

namespace Entrepreneur.World
{
    [Serializable()]
    public class PersonList 
    {

#region Extended Methods

        public Person[] ListByBestSkill()
        {
            Person[] people = ToArray();
            float[] skill = new float[people.Length];
            for(int i = 0; i < people.Length; i++)
            {
                skill[i] = people[i].Skills.GetBestSkillLevel();
            }
            // Array.Sort orders the skill keys ascending and moves each person along with its key;
            // Reverse then puts the highest first, so skills 3, 9, 5 come out as 9, 5, 3.
            Array.Sort<float, Person>(skill, people);
            Array.Reverse(people);
            return people;

        }
        public Person[] ListBySkill(byte skillID)
        {
            Person[] people = ToArray();
            float[] skill = new float[people.Length];
            for (int i = 0; i < people.Length; i++)
            {
                skill[i] = people[i].GetSkillLevel(skillID);
            }
            Array.Sort<float, Person>(skill, people);
            Array.Reverse(people);
            return people;
        }

        /// <summary>
        /// An empty or null name returns null before the lookup, and an unknown name also returns
        /// null.
        /// </summary>
        public Person GetPersonByName(string name)
        {
            if (name == "" || name == null)
                return null;

            if (Values.ContainsKey(name))
            {
                return (Person)Values[name];
            }
            return null;
        }
        public Person GetBest(byte SkillID)
        {
            // Starting at -1 lets any person with a non-negative level win. The strict > keeps the
            // first person met on a tie, and the result is null when no non-null person is held.
            Person best = null;float bestValue = -1f;
            foreach (Person o in Values.Values)
            {
                if (o != null && o.GetSkillLevel(SkillID) > bestValue)
                {
                    bestValue = o.GetSkillLevel(SkillID);
                    best = o;
                }
            }
            return best;
        }
        public float GetBestSkill(byte SkillID)
        {
            // Returns -1 when no non-null person is held.
            float best = -1f;
            foreach (Person o in Values.Values)
            {
                if (o != null && o.GetSkillLevel(SkillID) > best)
                {
                    best = o.GetSkillLevel(SkillID);
                }
            }
            return best;
        }
        public float GetBestSkill(byte SkillID, byte max)
        {
            // Returns the best level only when it exceeds max, otherwise 0: a best of 7 with max 5
            // gives 7, while a best of 4 gives 0.
            float value = GetBestSkill(SkillID);
            if (value > max) return value;
            return 0f;
        }
        public float GetBestSkill(Industry industry)
        {
            return GetBestSkill(SkillLibrary.IndustryToSkill(industry));
        }
        public float GetBestSkill(Industry industry, byte max)
        {
            return GetBestSkill(SkillLibrary.IndustryToSkill(industry), max);
        }
        public bool HasCharacter(Characteristics character, byte level)
        {
            foreach (Person o in Values.Values)
            {
                // The level must match exactly; a higher level does not count.
                if (o != null && o.Character[character] == level)
                {
                    return true;
                }

            }
            return false;
        }

        public Person[] ToArray()
        {
            Person[] array = new Person[Values.Count];
            Values.Values.CopyTo(array, 0);
            return array;
        }

        public void AddRange(Person[] pp)
        {
            foreach (Person p in pp)
            {
                this.Add(p);
            }
        }

        /// <summary>
        /// Removes a's entry by name and stores b under its own name, overwriting any entry already
        /// held under that name instead of throwing as Add does.
        /// </summary>
        public void Replace(Person a, Person b)
        {
            Values.Remove(a.Name);
            Values[b.Name] = b;
        }
        public Person First()
        {
            foreach (Person p in Values.Values)
            {
                return p;
            }
            return null;
        }
        /// <summary>
        /// Builds a full array on each access, so each read costs O(n). The index is a position in
        /// the current hash order, not in insertion order.
        /// </summary>
        public Person this[int index]
        {
            get
            {
                Person[] array = ToArray();
                return array[index];
            }
        }
#endregion

#region IList<Person, string> Members
#region Member variables

        private System.Collections.Hashtable Values = new System.Collections.Hashtable();

#endregion

        /// <summary>
        /// A null item is stored under the current count as text, for example "3" when three
        /// entries are held. Hashtable.Add throws ArgumentException when the key is already
        /// present.
        /// </summary>
        public void Add(Person item)
        {
            if (item == null)
                Values.Add(Values.Count.ToString(), item);
            else
                Values.Add(item.Name, item);
        }

        public void Clear()
        {
            Values.Clear();
        }

        public bool Contains(Person item)
        {
            // Compares the stored values with Equals across the whole table, whereas ContainsName
            // and Remove go only by name.
            return Values.ContainsValue(item);
        }
        public bool ContainsName(Person item)
        {
            return Values.ContainsKey(item.Name);
        }
        public void CopyTo(Person[] array, int arrayIndex)
        {
            Values.Values.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return Values.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        /// <summary>
        /// Removes whatever entry holds item's name, even if that entry is a different Person
        /// object.
        /// </summary>
        public bool Remove(Person item)
        {
            if (Values.ContainsKey(item.Name))
            {
                Values.Remove(item.Name);
                return true;
            }
            return false;
        }

#endregion

#region IEnumerable<Person, string> Members
        /// <summary>
        /// Wraps the Hashtable's dictionary enumerator, and Current casts each entry's value to
        /// Person. GetEnumerator below lets foreach use it by pattern, even though PersonList
        /// declares no IEnumerable.
        /// </summary>
        public class PersonListEnumerator : System.Collections.IEnumerator
        {

            public PersonListEnumerator(PersonList t)
            {
                e = t.Values.GetEnumerator();
            }

            public bool MoveNext()
            {
                return e.MoveNext();
            }

            public object Current
            {
                get {
                    return (Person)e.Value; 

                }
            }

            public void Reset()
            {
                e.Reset();
            }

            private System.Collections.IDictionaryEnumerator e;

        }
        public PersonListEnumerator GetEnumerator()
        {
            return new PersonListEnumerator(this);
        }

        #endregion


        
    }

}
