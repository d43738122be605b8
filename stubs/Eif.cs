// Stand-in for the application framework (torneTec.EIF.Object, torneTec.EIF.Messages.*,
// torneTec.EIF.Tools): named application objects, the message list and the argument parser. The
// framework cannot be had here; this replacement was written from the module's calls alone.
namespace torneTec.EIF.Object
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>A named application object that offers interfaces.</summary>
    public class Object
    {
        static readonly Dictionary<string, Object> objects = new Dictionary<string, Object>();

        readonly List<object> interfaces = new List<object>();

        /// <summary>The one object of that name, the same at every call.</summary>
        public static T CreateObject<T>(string name) where T : Object, new()
        {
            if (!objects.TryGetValue(name, out Object obj))
            {
                objects.Add(name, obj = new T());
            }
            return (T)obj;
        }

        public static T GetInterface<T>(Object obj)
        {
            return obj.GetInterface<T>();
        }

        public T GetInterface<T>()
        {
            return interfaces.OfType<T>().FirstOrDefault();
        }

        public void AddInterface(object implementation)
        {
            interfaces.Add(implementation);
        }
    }
}

namespace torneTec.EIF.Messages.Definitions
{
    using System.Collections.Generic;
    using torneTec.EIF.Messages.Definitions.Interfaces;

    public enum MessageType
    {
        Error
    }

    public class Message
    {
        public Message(MessageType type, string category, string text)
        {
            Type = type;
            Category = category;
            Text = text;
        }

        public MessageType Type { get; }

        public string Category { get; }

        public string Text { get; }
    }

    /// <summary>The application's messages, in the order they were added.</summary>
    public class MessageList : List<Message>, IFMessages
    {
        public void AddMessage(MessageType type, string category, object source, string format, params object[] args)
        {
            Add(new Message(type, category, string.Format(format, args)));
        }
    }
}

namespace torneTec.EIF.Messages.Definitions.Interfaces
{
    public interface IFMessages
    {
        void AddMessage(MessageType type, string category, object source, string format, params object[] args);
    }
}

namespace torneTec.EIF.Tools
{
    using System;
    using System.Collections;

    public static class ArgumentParser
    {
        /// <summary>
        /// The index of the first schema that has as many types as there are args, each arg an
        /// instance of its type; -1 where none fits.
        /// </summary>
        public static int CheckArgumentSchema(IList args, Type[][] schemas)
        {
            for (int index = 0; index < schemas.Length; index++)
            {
                Type[] schema = schemas[index];
                bool fits = schema.Length == args.Count;
                for (int i = 0; fits && i < schema.Length; i++)
                {
                    fits = schema[i].IsInstanceOfType(args[i]);
                }
                if (fits)
                {
                    return index;
                }
            }
            return -1;
        }
    }
}
