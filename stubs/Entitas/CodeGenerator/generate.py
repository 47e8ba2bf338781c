# Stand-in for the Entitas code generator: reads the components in src/SLGBattle (their context,
# [Unique], [Event], [PrimaryEntityIndex]/[EntityIndex] and [CustomEntityIndex] marks) and writes
# the code Entitas generates for them to src/SLGBattle/Generated. Components whose file is not in
# the build yet (src/Program.csproj's Compile Remove list) keep their index, but their accessors,
# matchers, listeners, event systems and entity indices are written to a file of their own
# (Generated/<file>.Generated.cs, joined to the rest through partial classes and partial methods),
# so that this file waits with the component's file and comes in with it.
# Usage, from the checkout's root: python3 stubs/Entitas/CodeGenerator/generate.py
#   [--all] (take every component into the main files, in the build or not) [--out DIR]
#   [--extra DIR (more component files)]
import re, glob, os, functools, sys
ROOT = 'src/SLGBattle'
OUT = sys.argv[sys.argv.index('--out') + 1] if '--out' in sys.argv else 'src/SLGBattle/Generated'
EXTRA = sys.argv[sys.argv.index('--extra') + 1] if '--extra' in sys.argv else None
CONTEXTS = ['Logic', 'Meta', 'View']

def strip_comments(s):
    s = re.sub(r'/\*.*?\*/', '', s, flags=re.S)
    return re.sub(r'//[^\n]*', '', s)

def parse_attrs(text):
    out = []
    for block in re.findall(r'\[([^\]]*)\]', text):
        depth = 0; cur = ''
        for ch in block:
            if ch == '(': depth += 1
            if ch == ')': depth -= 1
            if ch == ',' and depth == 0:
                out.append(cur.strip()); cur = ''
            else:
                cur += ch
        if cur.strip(): out.append(cur.strip())
    return out

comps = []
custom_indices = []
usings = set()
removed = set('src/' + x for x in re.findall(r'<Compile Remove="([^"]+)" />', open('src/Program.csproj').read()))
# copies of a built file (A.2.cs, now only SkillEffectComponent.2.cs) never come in; the other files out of the build are split off
never = set(f for f in removed if re.search(r'\.2\.cs$', f))
waiting = set() if '--all' in sys.argv else removed - never
files = [f for f in glob.glob(ROOT + '/**/*.cs', recursive=True) if f not in never and '/Generated/' not in f]
if EXTRA:
    files += glob.glob(EXTRA + '/*.cs')
for f in sorted(files):
    s = strip_comments(open(f, encoding='utf-8-sig').read())
    file_usings = set(re.findall(r'^\s*using\s+([\w.]+)\s*;', s, re.M))
    ns = re.search(r'namespace\s+([\w.]+)', s)
    ns = ns.group(1) if ns else ''
    for m in re.finditer(r'((?:\[[^\]]*\]\s*)*)public\s+(?:sealed\s+|partial\s+)*class\s+(\w+)\s*:\s*([^{]*)\{', s):
        attrs = parse_attrs(m.group(1)); cls = m.group(2); bases = m.group(3)
        i = m.end(); depth = 1; j = i
        while depth:
            depth += (s[j] == '{') - (s[j] == '}'); j += 1
        body = s[i:j-1]
        if any(a.startswith('CustomEntityIndex') for a in attrs):
            ctx = re.search(r'typeof\((\w+)Context\)', ' '.join(attrs)).group(1)
            key = re.search(r'EntityIndex<\s*\w+\s*,\s*([\w.]+)\s*>', bases).group(1)
            methods = re.findall(r'\[EntityIndexGetMethod\]\s*public\s+([\w<>.,\s]+?)\s+(\w+)\s*\(([^)]*)\)', body)
            assert f not in waiting, 'custom entity index in a file out of the build: ' + f
            custom_indices.append(dict(ctx=ctx, cls=cls, ns=ns, methods=methods))
            continue
        if not re.search(r'\bIComponent\b', bases): continue
        ctxs = [a for a in attrs if a in CONTEXTS]
        if not ctxs: continue
        name = cls[:-len('Component')] if cls.endswith('Component') else cls
        fields = []
        for fm in re.finditer(r'((?:\[[^\]]*\]\s*)*)public\s+(?!static|const|override|void|class|struct|enum|interface)([\w<>.,\[\] ]+?)\s+(\w+)\s*(?:=[^;]*)?;', body):
            fa = parse_attrs(fm.group(1))
            idx = None
            for a in fa:
                a2 = a.split('.')[-1]
                if a2 == 'PrimaryEntityIndex': idx = 'primary'
                if a2 == 'EntityIndex': idx = 'multi'
            fields.append(dict(type=re.sub(r'\s+', ' ', fm.group(2)).strip(), name=fm.group(3), index=idx))
        events = []
        for a in attrs:
            em = re.match(r'Event\s*\(([^)]*)\)', a)
            if em:
                args = [x.strip() for x in em.group(1).split(',')]
                events.append(dict(self=args[0] == 'true',
                                   removed=len(args) > 1 and args[1].endswith('Removed'),
                                   priority=int(args[2]) if len(args) > 2 else 0))
        for c in ctxs:
            usings.update(file_usings)
            comps.append(dict(ctx=c, cls=cls, ns=ns, full=(ns + '.' + cls) if ns else cls, name=name,
                              fields=fields, unique='Unique' in attrs, events=events, file=f, listener_of=None,
                              split=f if f in waiting else None))

# the part being written: None for the main files, else the component file whose split-off part it is
CUR = None
def mine(x): return x['split'] == CUR

def lower_first(s): return s[0].lower() + s[1:]
def upper_first(s): return s[0].upper() + s[1:]
def qual(c): return 'global::' + c['full']

# listener components, one per event (the generator adds them to the component's context)
for c in list(comps):
    for e in c['events']:
        lname = c['name'] + ('Removed' if e['removed'] else '') + 'Listener'
        comps.append(dict(ctx=c['ctx'], cls=lname + 'Component', ns='', full=lname + 'Component', name=lname,
                          fields=[dict(type='System.Collections.Generic.List<I' + lname + '>', name='value', index=None)],
                          unique=False, events=[], file=None, listener_of=(c, e), split=c['split']))

# the generator orders each context's components by full type name, in the culture-aware order
def order(a, b):
    ka = (a['full'].lower(), a['full'].swapcase()); kb = (b['full'].lower(), b['full'].swapcase())
    return (ka > kb) - (ka < kb)
by_ctx = {}
for c in CONTEXTS:
    lst = sorted([x for x in comps if x['ctx'] == c], key=functools.cmp_to_key(order))
    for i, x in enumerate(lst): x['index'] = i
    by_ctx[c] = lst

KEYWORDS = {'value', 'base', 'this', 'class', 'object', 'string', 'event', 'params'}
def pname(f): return 'new' + upper_first(f['name'])

def header(what):
    return '// Entitas generated code: ' + what + ', written as the Entitas code generator shapes it from the components in src/SLGBattle.\n'

# the battle's own types are written with their namespace, so that no other namespace's type of
# the same name is taken for them
own = {}
for f in glob.glob(ROOT + '/**/*.cs', recursive=True):
    if '/Generated/' in f: continue
    t = strip_comments(open(f, encoding='utf-8-sig').read())
    nsm = re.search(r'namespace\s+([\w.]+)', t)
    if not nsm: continue
    for tm in re.finditer(r'\b(?:class|struct|enum|interface)\s+(\w+)', t):
        own.setdefault(tm.group(1), nsm.group(1))
def qualify(t):
    return re.sub(r'(?<![\w.])([A-Za-z_]\w*)', lambda m: 'global::%s.%s' % (own[m.group(1)], m.group(1)) if m.group(1) in own else m.group(1), t)
for c in comps:
    for f in c['fields']:
        f['type'] = qualify(f['type'])
USINGS = 'using System.Collections.Generic;\nusing Entitas;\nusing TrueSync;\nusing SLGGame.RefData;\n\n'

def ftype(f):
    return f['type']

def gen_context(ctx):
    lst = by_ctx[ctx]
    E = ctx + 'Entity'; L = ctx + 'ComponentsLookup'; M = ctx + 'Matcher'; C = ctx + 'Context'
    o = [header('the ' + ctx + ' context, its entities, matchers, component lookup and attribute' + ('' if CUR is None else ': the part of the components in ' + CUR)), USINGS]
    if CUR is None:
        # attribute
        o.append('public sealed class %sAttribute : Entitas.CodeGeneration.Attributes.ContextAttribute {\n\n    public %sAttribute() : base("%s") {\n    }\n}\n\n' % (ctx, ctx, ctx))
        # lookup
        o.append('public static class %s {\n\n' % L)
        for x in lst: o.append('    public const int %s = %d;\n' % (x['name'], x['index']))
        o.append('\n    public const int TotalComponents = %d;\n\n    public static readonly string[] componentNames = {\n' % len(lst))
        for x in lst: o.append('        "%s",\n' % x['name'])
        o.append('    };\n\n    public static readonly System.Type[] componentTypes = {\n')
        for x in lst: o.append(('        typeof(%s),\n' % qual(x)) if x['split'] is None else ('        System.Type.GetType("%s"),\n' % x['full']))
        o.append('    };\n}\n\n')
        # context
        o.append('public sealed partial class %s : Entitas.Context<%s> {\n\n    public %s()\n        : base(\n            %s.TotalComponents,\n            0,\n            new Entitas.ContextInfo(\n                "%s",\n                %s.componentNames,\n                %s.componentTypes\n            ),\n            () => new %s()\n        ) {\n    }\n' % (C, E, C, L, ctx, L, L, E))
    else:
        o.append('public sealed partial class %s : Entitas.Context<%s> {\n' % (C, E))
    for x in lst:
        if not x['unique'] or not mine(x): continue
        n = x['name']; ln = lower_first(n)
        o.append('\n    public %s %sEntity { get { return GetGroup(%s.%s).GetSingleEntity(); } }\n' % (E, ln, M, n))
        if not x['fields']:
            o.append('''
    public bool is%(n)s {
        get { return %(ln)sEntity != null; }
        set {
            var entity = %(ln)sEntity;
            if (value != (entity != null)) {
                if (value) {
                    CreateEntity().is%(n)s = true;
                } else {
                    entity.Destroy();
                }
            }
        }
    }
''' % dict(n=n, ln=ln))
            continue
        params = ', '.join('%s %s' % (ftype(f), pname(f)) for f in x['fields'])
        args = ', '.join(pname(f) for f in x['fields'])
        o.append('''    public %(q)s %(ln)s { get { return %(ln)sEntity.%(ln)s; } }
    public bool has%(n)s { get { return %(ln)sEntity != null; } }

    public %(E)s Set%(n)s(%(params)s) {
        if (has%(n)s) {
            throw new Entitas.EntitasException("Could not set %(n)s!\\n" + this + " already has an entity with %(cls)s!",
                "You should check if the context already has a %(ln)sEntity before setting it or use context.Replace%(n)s().");
        }
        var entity = CreateEntity();
        entity.Add%(n)s(%(args)s);
        return entity;
    }

    public void Replace%(n)s(%(params)s) {
        var entity = %(ln)sEntity;
        if (entity == null) {
            entity = Set%(n)s(%(args)s);
        } else {
            entity.Replace%(n)s(%(args)s);
        }
    }

    public void Remove%(n)s() {
        %(ln)sEntity.Destroy();
    }
''' % dict(q=qual(x), ln=ln, n=n, E=E, params=params, args=args, cls=x['cls']))
    o.append('}\n\n')
    # entity
    o.append('public sealed partial class %s : Entitas.Entity {\n' % E)
    for x in lst:
        if not mine(x): continue
        n = x['name']; ln = lower_first(n); idx = '%s.%s' % (L, n)
        if not x['fields']:
            o.append('''
    static readonly %(q)s %(ln)sComponent = new %(q)s();

    public bool is%(n)s {
        get { return HasComponent(%(idx)s); }
        set {
            if (value != is%(n)s) {
                var index = %(idx)s;
                if (value) {
                    var componentPool = GetComponentPool(index);
                    var component = componentPool.Count > 0
                            ? componentPool.Pop()
                            : %(ln)sComponent;

                    AddComponent(index, component);
                } else {
                    RemoveComponent(index);
                }
            }
        }
    }
''' % dict(q=qual(x), ln=ln, n=n, idx=idx))
            continue
        params = ', '.join('%s %s' % (ftype(f), pname(f)) for f in x['fields'])
        sets = ''.join('        component.%s = %s;\n' % (f['name'], pname(f)) for f in x['fields'])
        o.append('''
    public %(q)s %(ln)s { get { return (%(q)s)GetComponent(%(idx)s); } }
    public bool has%(n)s { get { return HasComponent(%(idx)s); } }

    public void Add%(n)s(%(params)s) {
        var index = %(idx)s;
        var component = (%(q)s)CreateComponent(index, typeof(%(q)s));
%(sets)s        AddComponent(index, component);
    }

    public void Replace%(n)s(%(params)s) {
        var index = %(idx)s;
        var component = (%(q)s)CreateComponent(index, typeof(%(q)s));
%(sets)s        ReplaceComponent(index, component);
    }

    public void Remove%(n)s() {
        RemoveComponent(%(idx)s);
    }
''' % dict(q=qual(x), ln=ln, n=n, idx=idx, params=params, sets=sets))
    # event api on the entity
    for x in lst:
        if not x['listener_of'] or not mine(x): continue
        n = x['name']; ln = lower_first(n)
        o.append('''
    public void Add%(n)s(I%(n)s value) {
        var listeners = has%(n)s
            ? %(ln)s.value
            : new System.Collections.Generic.List<I%(n)s>();
        listeners.Add(value);
        Replace%(n)s(listeners);
    }

    public void Remove%(n)s(I%(n)s value, bool removeComponentWhenEmpty = true) {
        var listeners = %(ln)s.value;
        listeners.Remove(value);
        if (removeComponentWhenEmpty && listeners.Count == 0) {
            Remove%(n)s();
        } else {
            Replace%(n)s(listeners);
        }
    }
''' % dict(n=n, ln=ln))
    o.append('}\n\n')
    # matcher
    o.append('public sealed partial class %s {\n' % M)
    if CUR is None:
        o.append('''
    public static Entitas.IAllOfMatcher<%(E)s> AllOf(params int[] indices) {
        return Entitas.Matcher<%(E)s>.AllOf(indices);
    }

    public static Entitas.IAllOfMatcher<%(E)s> AllOf(params Entitas.IMatcher<%(E)s>[] matchers) {
          return Entitas.Matcher<%(E)s>.AllOf(matchers);
    }

    public static Entitas.IAnyOfMatcher<%(E)s> AnyOf(params int[] indices) {
          return Entitas.Matcher<%(E)s>.AnyOf(indices);
    }

    public static Entitas.IAnyOfMatcher<%(E)s> AnyOf(params Entitas.IMatcher<%(E)s>[] matchers) {
          return Entitas.Matcher<%(E)s>.AnyOf(matchers);
    }
''' % dict(M=M, E=E))
    for x in lst:
        if not mine(x): continue
        n = x['name']
        o.append('''
    static Entitas.IMatcher<%(E)s> _matcher%(n)s;

    public static Entitas.IMatcher<%(E)s> %(n)s {
        get {
            if (_matcher%(n)s == null) {
                var matcher = (Entitas.Matcher<%(E)s>)Entitas.Matcher<%(E)s>.AllOf(%(L)s.%(n)s);
                matcher.componentNames = %(L)s.componentNames;
                _matcher%(n)s = matcher;
            }

            return _matcher%(n)s;
        }
    }
''' % dict(E=E, n=n, L=L))
    o.append('}\n')
    return ''.join(o)

def index_name(x, f):
    n_idx = sum(1 for g in x['fields'] if g['index'])
    return x['name'] if n_idx == 1 else x['name'] + upper_first(f['name'])

def gen_contexts():
    idxs = []
    for c in CONTEXTS:
        for x in by_ctx[c]:
            for f in x['fields']:
                if f['index']: idxs.append((c, x, f, index_name(x, f)))
    def add_index(c, x, f, nm, pad):
        kind = 'PrimaryEntityIndex' if f['index'] == 'primary' else 'EntityIndex'
        return (pad + '%(lc)s.AddEntityIndex(new Entitas.%(kind)s<%(c)sEntity, %(t)s>(\n' + pad + '    %(nm)s,\n' + pad + '    %(lc)s.GetGroup(%(c)sMatcher.%(n)s),\n' + pad + '    (e, c) => ((%(q)s)(c ?? e.%(ln)s)).%(f)s));\n') % dict(lc=lower_first(c), kind=kind, c=c, t=f['type'], nm=nm, n=x['name'], q=qual(x), ln=lower_first(x['name']), f=f['name'])
    def getter(c, x, f, nm):
        if f['index'] == 'primary':
            return '\n    public static %(c)sEntity GetEntityWith%(nm)s(this %(c)sContext context, %(t)s %(f)s) {\n        return ((Entitas.PrimaryEntityIndex<%(c)sEntity, %(t)s>)context.GetEntityIndex(Contexts.%(nm)s)).GetEntity(%(f)s);\n    }\n' % dict(c=c, nm=nm, t=f['type'], f=f['name'])
        return '\n    public static System.Collections.Generic.HashSet<%(c)sEntity> GetEntitiesWith%(nm)s(this %(c)sContext context, %(t)s %(f)s) {\n        return ((Entitas.EntityIndex<%(c)sEntity, %(t)s>)context.GetEntityIndex(Contexts.%(nm)s)).GetEntities(%(f)s);\n    }\n' % dict(c=c, nm=nm, t=f['type'], f=f['name'])
    if CUR is not None:
        mine_idx = [t for t in idxs if mine(t[1])]
        if not mine_idx: return None
        o = [header('the entity indices of the components in ' + CUR), USINGS]
        o.append('public partial class Contexts {\n')
        for (c, x, f, nm) in mine_idx:
            o.append('\n    partial void _initialize%sEntityIndex() {\n' % nm + add_index(c, x, f, nm, '        ') + '    }\n')
        o.append('}\n\npublic static partial class ContextsExtensions {\n')
        for t in mine_idx: o.append(getter(*t))
        o.append('}\n')
        return ''.join(o)
    o = [header('Contexts, the contexts\' entity indices and their lookups'), USINGS]
    o.append('public partial class Contexts : Entitas.IContexts {\n\n    public static Contexts sharedInstance {\n        get {\n            if (_sharedInstance == null) {\n                _sharedInstance = new Contexts();\n            }\n\n            return _sharedInstance;\n        }\n        set { _sharedInstance = value; }\n    }\n\n    static Contexts _sharedInstance;\n\n')
    for c in CONTEXTS: o.append('    public %sContext %s { get; set; }\n' % (c, lower_first(c)))
    o.append('\n    public Entitas.IContext[] allContexts { get { return new Entitas.IContext [] { %s }; } }\n\n' % ', '.join(lower_first(c) for c in CONTEXTS))
    o.append('    public Contexts() {\n')
    for c in CONTEXTS: o.append('        %s = new %sContext();\n' % (lower_first(c), c))
    o.append('\n        InitializeEntityIndices();\n    }\n\n    public void Reset() {\n        var contexts = allContexts;\n        for (int i = 0; i < contexts.Length; i++) {\n            contexts[i].Reset();\n        }\n    }\n\n')
    for (c, x, f, nm) in idxs: o.append('    public const string %s = "%s";\n' % (nm, nm))
    for ci in custom_indices: o.append('    public const string %s = "%s";\n' % (ci['ns'] + ci['cls'], ci['ns'] + ci['cls']))
    o.append('\n    public void InitializeEntityIndices() {\n')
    for (c, x, f, nm) in idxs:
        o.append(add_index(c, x, f, nm, '        ') if x['split'] is None else '        _initialize%sEntityIndex();\n' % nm)
    for ci in custom_indices:
        o.append('        %s.AddEntityIndex(new global::%s.%s(%s));\n' % (lower_first(ci['ctx']), ci['ns'], ci['cls'], lower_first(ci['ctx'])))
    o.append('    }\n')
    for (c, x, f, nm) in idxs:
        if x['split'] is not None:
            o.append('\n    // written with the component, in %s\n    partial void _initialize%sEntityIndex();\n' % (x['split'].replace('src/SLGBattle/', 'Generated/').replace('.cs', '.Generated.cs'), nm))
    o.append('}\n\npublic static partial class ContextsExtensions {\n')
    for t in idxs:
        if t[1]['split'] is None: o.append(getter(*t))
    for ci in custom_indices:
        for (ret, mname, params) in ci['methods']:
            pnames = ', '.join(p.strip().split()[-1] for p in params.split(',') if p.strip())
            o.append('\n    public static %s %s(this %sContext context, %s) {\n        return ((global::%s.%s)(context.GetEntityIndex(Contexts.%s))).%s(%s);\n    }\n' % (qualify(ret), mname, ci['ctx'], qualify(params), ci['ns'], ci['cls'], ci['ns'] + ci['cls'], mname, pnames))
    o.append('}\n')
    return ''.join(o)

def gen_events():
    o = [header('event listener interfaces and event systems' + ('' if CUR is None else ' of the components in ' + CUR)), USINGS]
    systems = []
    for c in CONTEXTS:
        for x in by_ctx[c]:
            if not x['listener_of']: continue
            comp, e = x['listener_of']
            sysname = comp['name'] + ('Removed' if e['removed'] else '') + 'EventSystem'
            systems.append((e['priority'], c, x['index'], sysname, x['split']))
            if not mine(x): continue
            E = c + 'Entity'; n = comp['name']; ln = lower_first(n); lname = x['name']; lln = lower_first(lname)
            method = 'On' + n + ('Removed' if e['removed'] else '')
            if e['removed'] or not comp['fields']:
                sig = '%s entity' % E; call = 'e'
            else:
                sig = '%s entity, %s' % (E, ', '.join('%s %s' % (f['type'], f['name']) for f in comp['fields']))
                call = 'e, ' + ', '.join('component.%s' % f['name'] for f in comp['fields'])
            o.append('public interface I%s {\n    void %s(%s);\n}\n\n' % (lname, method, sig))
            o.append('[%s]\npublic sealed class %sComponent : Entitas.IComponent {\n    public System.Collections.Generic.List<I%s> value;\n}\n\n' % (c, lname, lname))
            has = ('!entity.has%s' % n if comp['fields'] else '!entity.is%s' % n) if e['removed'] else ('entity.has%s' % n if comp['fields'] else 'entity.is%s' % n)
            trig = 'Removed' if e['removed'] else 'Added'
            getc = '            var component = e.%s;\n' % ln if (comp['fields'] and not e['removed']) else ''
            sysname = n + ('Removed' if e['removed'] else '') + 'EventSystem'
            if e['self']:
                o.append('''public sealed class %(S)s : Entitas.ReactiveSystem<%(E)s> {

    readonly System.Collections.Generic.List<I%(L)s> _listenerBuffer;

    public %(S)s(Contexts contexts) : base(contexts.%(lc)s) {
        _listenerBuffer = new System.Collections.Generic.List<I%(L)s>();
    }

    protected override Entitas.ICollector<%(E)s> GetTrigger(Entitas.IContext<%(E)s> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.%(T)s(%(c)sMatcher.%(n)s)
        );
    }

    protected override bool Filter(%(E)s entity) {
        return %(has)s && entity.has%(L)s;
    }

    protected override void Execute(System.Collections.Generic.List<%(E)s> entities) {
        foreach (var e in entities) {
%(getc)s            _listenerBuffer.Clear();
            _listenerBuffer.AddRange(e.%(ll)s.value);
            foreach (var listener in _listenerBuffer) {
                listener.%(m)s(%(call)s);
            }
        }
    }
}

''' % dict(S=sysname, E=E, L=lname, lc=lower_first(c), T=trig, c=c, n=n, has=has, getc=getc, ll=lln, m=method, call=call))
            else:
                o.append('''public sealed class %(S)s : Entitas.ReactiveSystem<%(E)s> {

    readonly Entitas.IGroup<%(E)s> _listeners;
    readonly System.Collections.Generic.List<%(E)s> _entityBuffer;
    readonly System.Collections.Generic.List<I%(L)s> _listenerBuffer;

    public %(S)s(Contexts contexts) : base(contexts.%(lc)s) {
        _listeners = contexts.%(lc)s.GetGroup(%(c)sMatcher.%(L)s);
        _entityBuffer = new System.Collections.Generic.List<%(E)s>();
        _listenerBuffer = new System.Collections.Generic.List<I%(L)s>();
    }

    protected override Entitas.ICollector<%(E)s> GetTrigger(Entitas.IContext<%(E)s> context) {
        return Entitas.CollectorContextExtension.CreateCollector(
            context, Entitas.TriggerOnEventMatcherExtension.%(T)s(%(c)sMatcher.%(n)s)
        );
    }

    protected override bool Filter(%(E)s entity) {
        return %(has)s;
    }

    protected override void Execute(System.Collections.Generic.List<%(E)s> entities) {
        foreach (var e in entities) {
%(getc)s            foreach (var listenerEntity in _listeners.GetEntities(_entityBuffer)) {
                _listenerBuffer.Clear();
                _listenerBuffer.AddRange(listenerEntity.%(ll)s.value);
                foreach (var listener in _listenerBuffer) {
                    listener.%(m)s(%(call)s);
                }
            }
        }
    }
}

''' % dict(S=sysname, E=E, L=lname, lc=lower_first(c), T=trig, c=c, n=n, has=has, getc=getc, ll=lln, m=method, call=call))
    systems.sort(key=lambda t: (t[0], CONTEXTS.index(t[1]), t[2]))
    if CUR is not None:
        mine_sys = [t for t in systems if t[4] == CUR]
        if not mine_sys: return None
        o.append('public sealed partial class EventSystems : Feature {\n')
        for (prio, _, _, sysname, _) in mine_sys:
            o.append('\n    partial void _add%s(Contexts contexts) {\n        Add(new %s(contexts)); // priority: %d\n    }\n' % (sysname, sysname, prio))
        o.append('}\n')
        return ''.join(o)
    o.append('public sealed partial class EventSystems : Feature {\n\n    public EventSystems(Contexts contexts) {\n')
    for (prio, _, _, sysname, split) in systems:
        o.append(('        Add(new %s(contexts)); // priority: %d\n' % (sysname, prio)) if split is None else ('        _add%s(contexts); // priority: %d\n' % (sysname, prio)))
    o.append('    }\n')
    for (prio, _, _, sysname, split) in systems:
        if split is not None:
            o.append('\n    // written with the component, in %s\n    partial void _add%s(Contexts contexts);\n' % (split.replace('src/SLGBattle/', 'Generated/').replace('.cs', '.Generated.cs'), sysname))
    o.append('}\n')
    return ''.join(o)

os.makedirs(OUT, exist_ok=True)
for old in glob.glob(os.path.join(OUT, '*.Generated.cs')):
    os.remove(old)
for c in CONTEXTS:
    open(os.path.join(OUT, c + 'Context.cs'), 'w').write(gen_context(c))
open(os.path.join(OUT, 'Contexts.cs'), 'w').write(gen_contexts())
open(os.path.join(OUT, 'Events.cs'), 'w').write(gen_events())
for c in CONTEXTS:
    print('%s: %d components' % (c, len(by_ctx[c])))
# the parts of the components whose file is not in the build yet, one file per component file
for part in sorted(set(x['split'] for x in comps if x['split'] is not None)):
    CUR = part
    pieces = []
    for c in CONTEXTS:
        if any(mine(x) for x in by_ctx[c]):
            pieces.append(gen_context(c))
    for g in (gen_contexts(), gen_events()):
        if g is not None:
            pieces.append(g)
    name = os.path.basename(part)[:-len('.cs')] + '.Generated.cs'
    text = pieces[0] + ''.join(re.sub(r'^// Entitas generated code:[^\n]*\n' + re.escape(USINGS), '', q) for q in pieces[1:])
    open(os.path.join(OUT, name), 'w').write(text)
    print('%s: written to %s (waits with it)' % (part, name))
