// Stand-in for the InsaneScatterbrain asset package, of which the scripts use nothing but the
// namespace in their using lines.
namespace InsaneScatterbrain { }
