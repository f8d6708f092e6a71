// Stand-ins for UnityEditor and P31.RestKit: a script names each only in a using line.
namespace UnityEditor { }
namespace P31.RestKit { }
