// Stand-in for the native ReaverDotNet library, with Common's and Telemetry's native parts.
#include <algorithm>
#include <optional>
#include <string>
#include <vector>
#define X extern "C"
#define DEL(n, T) X void delete_##n(T* p) { delete p; }
typedef std::u16string S;
typedef std::vector<S> V;
typedef std::vector<V> Scripts;
typedef std::vector<unsigned char> B;
typedef char16_t* (*D)();
struct Reaver { void* telemetry; };
struct Filter { D path, basename; };
static void (*raise)(const char16_t* message);
static void (*raiseNull)(const char16_t* paramName, const char16_t* message);

static char16_t* dup(const S& s) {
  char16_t* p = new char16_t[s.size() + 1];
  std::copy(s.c_str(), s.c_str() + s.size() + 1, p);
  return p;
}

X void SWIGRegisterExceptionCallbacks(decltype(raise) a, decltype(raiseNull) n) { raise = a; raiseNull = n; }
X void CommonDotNet_DeleteArrayMemory(char16_t* p) { delete[] p; }
X char16_t* CommonDotNet_SWIGStringMarshal(const char16_t* s) { return s ? dup(s) : nullptr; }
X V* new_String_Vector() { return new V; }
X void String_Vector_Add(V* v, const char16_t* s) { v->push_back(s); }
X B* new_VectorUint8() { return new B; }
X void VectorUint8_Add(B* v, unsigned char x) { v->push_back(x); }
X int VectorUint8_Count(B* v) { return v->size(); }
X unsigned char VectorUint8_getitem(B* v, int i) { return (*v)[i]; }
X void* new_Telemetry() { return new int(0); }

DEL(IReaver, Reaver) DEL(ITestResult, S) DEL(ITestResult_Vector, V) DEL(IScriptSpec, V)
DEL(IScriptSpec_Vector, Scripts) DEL(IDevice, S) DEL(IDevice_Vector, V) DEL(Version, S) DEL(ISnapshotFilter, Filter)
X Reaver* createReaver__SWIG_0() { return new Reaver{nullptr}; }
X Reaver* createReaver__SWIG_1(void* telemetry) { return new Reaver{telemetry}; }

static S* overall(V* keys) {
  static const S severity[] = {u"passed", u"skipped", u"failed"};
  long worst = 0;
  for (const S& k : *keys) {
    long i = std::find(severity, severity + 3, k) - severity;
    if (i == 3) return raise((u"unknown test result key: " + k).c_str()), nullptr;
    worst = std::max(worst, i);
  }
  return new S(severity[worst]);
}
X S* overallResult__SWIG_0(V* results) { return overall(results); }
X S* overallResult__SWIG_1(V* keys) { return overall(keys); }
X char16_t* ITestResult_key(S* r) { return dup(*r); }
X V* new_ITestResult_Vector() { return new V; }
X void ITestResult_Vector_Add(V* v, S* r) { v->push_back(*r); }

X V* new_IScriptSpec(V* devicesTested) { return new V(*devicesTested); }
X Scripts* new_IScriptSpec_Vector() { return new Scripts; }
X void IScriptSpec_Vector_Add(Scripts* v, V* s) { v->push_back(*s); }
X V* retrieveDevicesTestedFromScripts(Scripts* scripts) {
  if (!scripts) return raiseNull(u"scripts", u"null script vector"), nullptr;
  V* devices = new V;
  for (const V& s : *scripts)
    for (const S& d : s)
      if (std::find(devices->begin(), devices->end(), d) == devices->end()) devices->push_back(d);
  return devices;
}
X int IDevice_Vector_Count(V* v) { return v->size(); }
X S* IDevice_Vector_getitem(V* v, int i) { return new S((*v)[i]); }
X char16_t* IDevice_name(S* d) { return dup(*d); }
X S* new_Version(const char16_t* v) { return new S(v); }
X char16_t* Version_toString(S* v) { return dup(*v); }

#define OPT(n, T) \
  X std::optional<T>* new_##n() { return new std::optional<T>; } \
  X std::optional<T>* n##_none() { return new std::optional<T>; } \
  X std::optional<T>* n##_makeOptional(T* v) { \
    if (!v) return raiseNull(u"v", u"null value"), nullptr; \
    return new std::optional<T>(*v); \
  } \
  X int n##_isPresent(std::optional<T>* o) { return o->has_value(); } \
  X T* n##_get(std::optional<T>* o) { return new T(o->value_or(T())); } \
  DEL(n, std::optional<T>)
OPT(optionalVectorUint8, B)
OPT(optionalVersion, S)

X Filter* new_ISnapshotFilter() { return new Filter{}; }
X void ISnapshotFilter_director_connect(Filter* f, D path, D basename) { *f = Filter{path, basename}; }
static char16_t* call(D method, const char16_t* name) {
  return method ? method() : (raise((S(name) + u"() is not overridden").c_str()), nullptr);
}
X char16_t* ISnapshotFilter_path(Filter* f) { return call(f->path, u"path"); }
X char16_t* ISnapshotFilter_basename(Filter* f) { return call(f->basename, u"basename"); }
