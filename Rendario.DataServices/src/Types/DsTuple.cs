 namespace Rendario.DataServices.Types
{
    /// <summary>
    /// Value pair that compares by both parts, usable as a dictionary key.
    /// </summary>
    [System.Runtime.Serialization.DataContract]
    public struct DsTuple<T1, T2> : System.IEquatable<DsTuple<T1,T2>>
    {
        private T1 _first;
        private T2 _second;

        [System.Runtime.Serialization.DataMember]
        public T1 First
        {
            get { return _first; }
            set { _first = value; }
        }

        [System.Runtime.Serialization.DataMember]
        public T2 Second
        {
            get { return _second; }
            set { _second = value; }
        }

        public DsTuple(T1 f, T2 s)
        {
            _first = f;
            _second = s;
        }

        public bool Equals(DsTuple<T1, T2> other)
        {
            // Calls Equals on _first directly, so a null reference-typed First throws
            // NullReferenceException.
            return _first.Equals(other._first) && _second.Equals(other._second);
        }

        /// <summary> Check equality on a runtime type. </summary>
        /// <remarks>
        /// This will return false if comparing against a different object type.
        /// </remarks>
        /// <param name="obj">Any object to check equality against.</param>
        /// <returns>True, iff obj is equal to this object as determined by its value.
        ///  This is false if it's a different runtime type.
        /// </returns>
        public override bool Equals(object obj)
        {
            return (obj is DsTuple<T1, T2>) && Equals((DsTuple<T1, T2>) obj);
        }

        /// <summary> Value-based hashing.</summary>
        /// <returns>A hashcode. In particular, the same hashcode as another 
        /// DsTuple with an equal value.</returns>
        /// <see cref="Equals"/>
        public override int GetHashCode()
        {
            // The multiply by 397 makes (a,b) and (b,a) hash differently; a null part throws here
            // as well.
            return _first.GetHashCode() * 397 ^ _second.GetHashCode();
        }
    }
}
