using Google.Maps.Feature.Style;
using Google.Maps.Terrain;

namespace Google.Maps {
  // The GameObjectOptions states controls how GameObjects are created. It is fully-composable, i.e. each field is 
  // independent of all the other options and it is able to take a unique set of options of every type.  You can think 
  // of it as a set of instructions on how to create GameObjects and structure them in a scene, and should not be used 
  // to signal to Maps Unity SDK how the data should be gathered. 
  //  
  // For example, GameObjectOptions.LineWaterStyle.Material determines what material Maps will apply 
  // to the GameObject created for a single River feature.
  // 
  // Its unique fields can control how multiple features of the same, or even different, type, 
  // interact with each other, where and how the GameObjects are placed, and how different subsystems 
  // in Maps Unity SDK coordinate with each other.
  public class GameObjectOptions {
    /// <summary>
    /// The defaults are shared immutable instances. Settings replace these fields with new objects
    /// instead of changing them.
    /// </summary>
    public SegmentStyle SegmentStyle = SegmentStyle.DefaultStyle;

    public RegionStyle RegionStyle = RegionStyle.DefaultStyle;

    public ExtrudedStructureStyle ExtrudedStructureStyle = ExtrudedStructureStyle.DefaultStyle;

    public ModeledStructureStyle ModeledStructureStyle = ModeledStructureStyle.DefaultStyle;

    public AreaWaterStyle AreaWaterStyle = AreaWaterStyle.DefaultStyle;

    public LineWaterStyle LineWaterStyle = LineWaterStyle.DefaultStyle;

    public TerrainStyle TerrainStyle = TerrainStyle.DefaultStyle;
  }
}
