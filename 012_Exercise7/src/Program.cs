/*
 * Keeps name/number records in first-in, first-out order and demonstrates this from the console.
 * Main adds two records, prints them, removes the front one and prints what remains. FriendQueue
 * holds the records in a List with the front at index 0. Each enumerator copies that list when it
 * is created, so every foreach walks a snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Exercise_7
{
    class Program
    {
        static void Main(string[] args)
        {
            var friendQueue = new FriendQueue();
            friendQueue.Enqueue(FriendInfo.Create("Tim", 20));
            friendQueue.Enqueue(FriendInfo.Create("Tom", 23));

            foreach (var f in friendQueue)
            {
                Console.WriteLine(f);
            }

            Console.WriteLine("Einen Eintrag löschen...");

            // Removes "Tim", the first record added, so the next loop prints only "Tom, 23" and
            // IsEmpty prints False.
            var friend = friendQueue.Dequeue();
            Console.WriteLine("Der gelöschte Eintrag ist: {0}", friend);

            Console.WriteLine("Restliche Elemente durchgehen:");
            foreach (var f in friendQueue)
            {
                Console.WriteLine(f);
            }

            Console.WriteLine("Ist die Schlange leer: {0}", friendQueue.IsEmpty);
            Console.ReadKey();
        }
    }

    public class FriendQueue : IEnumerable<FriendInfo>
    {
        private List<FriendInfo> _friends;

        public FriendQueue()
        {
            _friends = new List<FriendInfo>();
        }

        public void Enqueue(FriendInfo friendInfo) => _friends.Add(friendInfo);

        /// <summary>
        /// An empty queue returns null rather than throwing, so callers must check for null.
        /// RemoveAt(0) shifts every remaining item down one place.
        /// </summary>
        public FriendInfo Dequeue()
        {
            if (_friends.Count > 0)
            {
                var first = _friends.ElementAt(0);
                _friends.RemoveAt(0);
                return first;
            }
            return null;
        }

        public bool IsEmpty => _friends.Count == 0;

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public IEnumerator<FriendInfo> GetEnumerator() => new FriendQueueEnumerator<FriendInfo>(_friends);

        private class FriendQueueEnumerator<T> : IEnumerator<T>
        {
            private List<T> _friends;
            private int _pointer;

            internal FriendQueueEnumerator(IEnumerable<T> queue)
            {
                // Copying the list means Enqueue or Dequeue during a foreach neither changes nor
                // breaks that loop.
                _friends = new List<T>(queue);
                // Starting at -1 lets the first MoveNext land on index 0.
                _pointer = -1;
            }

            /// <summary>
            /// Reading this before the first MoveNext, or after MoveNext returns false, indexes out
            /// of range and throws.
            /// </summary>
            public object Current => _friends[_pointer];

            public bool MoveNext()
            {
                _pointer += 1;
                return _pointer < _friends.Count;
            }

            public void Reset() => _pointer = -1;

            T IEnumerator<T>.Current => (T)Current;

            public void Dispose()
            {
            }
        }
    }

    public class FriendInfo
    {
        private string _name;
        private int _value;

        private FriendInfo(string name, int value)
        {
            _name = name;
            _value = value;
        }

        public static FriendInfo Create(string name, int value) => new FriendInfo(name, value);

        /// <summary>
        /// For example, "Tim" and 20 format as "Tim, 20".
        /// </summary>
        public override string ToString() => $"{_name}, {_value}";
    }
}
