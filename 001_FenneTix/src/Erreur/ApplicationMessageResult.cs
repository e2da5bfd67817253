/*
 * Returns a value of type T together with the messages gathered while producing it.
 */
using System;

namespace FenneTix.Erreur
{
    public class ApplicationMessageResult<T>
    {
        public ApplicationMessageResult()
        {
            _Messages = new ApplicationMessages();

            // Value types and string start at their default, zero or null; any other T is built by
            // its parameterless constructor, and Activator throws if none exists.
            if (typeof(T).IsValueType || typeof(T) == typeof(string))
            {
                _Resultat = default(T);
            }
            else
            {
                _Resultat = (T)Activator.CreateInstance(typeof(T));
            }
        }

        private ApplicationMessages _Messages;
        public ApplicationMessages Messages
        {
            get { return _Messages; }
            set { _Messages = value; }
        }

        private T _Resultat;
        public T Resultat
        {
            get { return _Resultat; }
            set { _Resultat = value; }
        }
    }
}
