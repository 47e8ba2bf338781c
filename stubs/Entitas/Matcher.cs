// Stand-in for the Entitas ECS runtime: matchers say which entities a group holds (all of, any of, none of some component indices).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Entitas
{
    public interface IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] indices { get; }
        bool Matches(TEntity entity);
    }

    public interface ICompoundMatcher<TEntity> : IMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] allOfIndices { get; }
        int[] anyOfIndices { get; }
        int[] noneOfIndices { get; }
    }

    public interface INoneOfMatcher<TEntity> : ICompoundMatcher<TEntity> where TEntity : class, IEntity
    {
    }

    public interface IAnyOfMatcher<TEntity> : INoneOfMatcher<TEntity> where TEntity : class, IEntity
    {
        INoneOfMatcher<TEntity> NoneOf(params int[] indices);
        INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers);
    }

    public interface IAllOfMatcher<TEntity> : IAnyOfMatcher<TEntity> where TEntity : class, IEntity
    {
        IAnyOfMatcher<TEntity> AnyOf(params int[] indices);
        IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers);
    }

    public class Matcher<TEntity> : IAllOfMatcher<TEntity> where TEntity : class, IEntity
    {
        int[] _allOf = new int[0];
        int[] _anyOf = new int[0];
        int[] _noneOf = new int[0];
        int[] _indices;

        /// <summary>Component names for ToString, set by the generated matchers.</summary>
        public string[] componentNames { get; set; }

        public int[] allOfIndices { get { return _allOf; } }
        public int[] anyOfIndices { get { return _anyOf; } }
        public int[] noneOfIndices { get { return _noneOf; } }

        public int[] indices
        {
            get
            {
                if (_indices == null)
                    _indices = _allOf.Concat(_anyOf).Concat(_noneOf).Distinct().OrderBy(i => i).ToArray();
                return _indices;
            }
        }

        Matcher()
        {
        }

        static int[] Merge(int[] indices)
        {
            return indices.Distinct().OrderBy(i => i).ToArray();
        }

        static int[] Merge(IMatcher<TEntity>[] matchers)
        {
            var list = new List<int>();
            foreach (var m in matchers)
            {
                if (m.indices.Length != 1)
                    throw new EntitasException("A matcher made from other matchers takes only single-index matchers.", m.ToString());
                list.AddRange(m.indices);
            }
            return Merge(list.ToArray());
        }

        static string[] NamesOf(IMatcher<TEntity>[] matchers)
        {
            foreach (var m in matchers)
            {
                var mm = m as Matcher<TEntity>;
                if (mm != null && mm.componentNames != null)
                    return mm.componentNames;
            }
            return null;
        }

        public static IAllOfMatcher<TEntity> AllOf(params int[] indices)
        {
            return new Matcher<TEntity> { _allOf = Merge(indices) };
        }

        public static IAllOfMatcher<TEntity> AllOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity> { _allOf = Merge(matchers), componentNames = NamesOf(matchers) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params int[] indices)
        {
            return new Matcher<TEntity> { _anyOf = Merge(indices) };
        }

        public static IAnyOfMatcher<TEntity> AnyOf(params IMatcher<TEntity>[] matchers)
        {
            return new Matcher<TEntity> { _anyOf = Merge(matchers), componentNames = NamesOf(matchers) };
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params int[] indices)
        {
            _anyOf = Merge(indices);
            _indices = null;
            return this;
        }

        IAnyOfMatcher<TEntity> IAllOfMatcher<TEntity>.AnyOf(params IMatcher<TEntity>[] matchers)
        {
            _anyOf = Merge(matchers);
            _indices = null;
            return this;
        }

        public INoneOfMatcher<TEntity> NoneOf(params int[] indices)
        {
            _noneOf = Merge(indices);
            _indices = null;
            return this;
        }

        public INoneOfMatcher<TEntity> NoneOf(params IMatcher<TEntity>[] matchers)
        {
            _noneOf = Merge(matchers);
            _indices = null;
            return this;
        }

        public bool Matches(TEntity entity)
        {
            return (_allOf.Length == 0 || entity.HasComponents(_allOf))
                && (_anyOf.Length == 0 || entity.HasAnyComponent(_anyOf))
                && (_noneOf.Length == 0 || !entity.HasAnyComponent(_noneOf));
        }

        public override bool Equals(object obj)
        {
            var other = obj as Matcher<TEntity>;
            return other != null && _allOf.SequenceEqual(other._allOf) && _anyOf.SequenceEqual(other._anyOf) && _noneOf.SequenceEqual(other._noneOf);
        }

        public override int GetHashCode()
        {
            int hash = 17;
            foreach (var i in _allOf) hash = hash * 31 + i;
            hash = hash * 31 + 1;
            foreach (var i in _anyOf) hash = hash * 31 + i;
            hash = hash * 31 + 2;
            foreach (var i in _noneOf) hash = hash * 31 + i;
            return hash;
        }

        string Part(string name, int[] part)
        {
            if (part.Length == 0)
                return "";
            return name + "(" + string.Join(", ", part.Select(i => componentNames != null && i < componentNames.Length ? componentNames[i] : i.ToString())) + ")";
        }

        public override string ToString()
        {
            return string.Join(".", new[] { Part("AllOf", _allOf), Part("AnyOf", _anyOf), Part("NoneOf", _noneOf) }.Where(s => s.Length > 0));
        }
    }
}
