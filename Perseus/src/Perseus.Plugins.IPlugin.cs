/*
 * Any plug-in of a host.
 */
namespace Perseus.Plugins {
  public interface IPlugin {
    PluginInfo Info { get; }
  }
}
