/*
 * Checks ObservableBase through a small Person subclass whose Name setter also reports a derived
 * Greeting. Each test subscribes a handler that records the raised names in order, changes a
 * property, and compares the list. The tests cover four cases: a set to an equal value stays
 * silent, a block raises each name once, a handler may remove itself while a block is raised, and
 * the XML dump lists the subscribed listeners.
 */
using System.Collections.Generic;
using System.Xml;
using Xunit;

namespace Dazzle.Tests
{
    public class ObservableBaseTests
    {
        private sealed class Person : ObservableBase
        {
            private string _name;
            private int _age;

            public string Name
            {
                get { return _name; }
                set { SetProperty(ref _name, value, nameof(Name)); }
            }

            public int Age
            {
                get { return _age; }
                set { SetProperty(ref _age, value, nameof(Age)); }
            }

            public string Greeting => "Hello " + _name;

            // A change of Name also changes Greeting: both are gathered in one block, raised once
            // each when the block is left.
            protected override void OnPropertyChanges(ref PropertyChangeBlock block, string name)
            {
                if (Eq(name, nameof(Name)))
                {
                    // Keeps a block the caller already passed in and creates one only when it is
                    // null, so that Greeting is gathered with the name being changed.
                    block = block ?? New_PropertyChangeBlock();
                    NotifyPropertyChanged(ref block, nameof(Greeting));
                    // The repeated name lets ABlockRaisesEachNameOnceWhenLeft check that a block
                    // raises Greeting just once.
                    NotifyPropertyChanged(ref block, nameof(Greeting));
                }
            }
        }

        /// <summary>
        /// xUnit builds a new test class instance for each test, so every test starts with an empty
        /// list.
        /// </summary>
        private readonly List<string> _raised = new List<string>();

        private void OnChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e) => _raised.Add(e.PropertyName);

        [Fact]
        public void SetPropertyRaisesOnlyForAChange()
        {
            var person = new Person();
            person.PropertyChanged += OnChanged;

            person.Age = 36;
            // Age is already 36, so this set raises nothing, while the sets before and after raise
            // once each.
            person.Age = 36;
            person.Age = 37;

            Assert.Equal(new[] { "Age", "Age" }, _raised);
        }

        [Fact]
        public void ABlockRaisesEachNameOnceWhenLeft()
        {
            var person = new Person();
            person.PropertyChanged += OnChanged;

            person.Name = "Ada";

            // Greeting is expected before Name.
            Assert.Equal(new[] { "Greeting", "Name" }, _raised);
        }

        [Fact]
        public void ASoleListenerMayUnsubscribeWhileABlockIsRaised()
        {
            var person = new Person();
            System.ComponentModel.PropertyChangedEventHandler once = null;
            once = (sender, e) =>
            {
                _raised.Add(e.PropertyName);
                person.PropertyChanged -= once;
            };
            person.PropertyChanged += once;

            person.Name = "Ada";

            // The handler removes itself after its first call, so Name, raised later from the same
            // block, never reaches it.
            Assert.Equal(new[] { "Greeting" }, _raised);
        }

        [Fact]
        public void DbDumpChildListsTheListeners()
        {
            var person = new Person();
            person.PropertyChanged += OnChanged;
            var document = new XmlDocument();
            XmlElement root = document.CreateElement("Root");
            document.AppendChild(root);

            person.DbDumpChild(root, "");

            var listeners = (XmlElement)root.SelectSingleNode("ObservableBase/PropertyChangedListeners");
            Assert.Equal("1", listeners.GetAttribute("no"));
            var listener = (XmlElement)listeners.SelectSingleNode("Listener");
            // OnChanged is an instance method, so the delegate's target is this test object and
            // its type's full name is what the dump reports.
            Assert.Equal(GetType().FullName, listener.GetAttribute("Target"));
            Assert.Equal(nameof(OnChanged), listener.GetAttribute("Method"));
        }
    }
}
