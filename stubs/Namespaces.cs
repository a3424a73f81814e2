// Stand-in: the SimpleJSON and GooglePlayGames libraries, of which the scripts use only the namespaces.
// A namespace from another assembly is seen only when it holds a type, so each holds an empty one.
namespace SimpleJSON { internal class Empty { } }
namespace GooglePlayGames { internal class Empty { } }
