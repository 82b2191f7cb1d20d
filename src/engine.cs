// AchievementStatus and the CountdownStart screens say "using engine; using engine.helpers;" but use no type from them; this declares both namespaces.
namespace engine.helpers { }
