/*
 * Declares plain protobuf enums for three namespaces. Each member's numeric value is the number
 * used on the wire, and its OriginalName attribute holds the schema spelling that protobuf's
 * reflection and text/JSON formatting use in place of the C# name. The zero member of each enum is
 * the default that a message field holds when nothing was set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using Google.Protobuf;
using Google.Protobuf.Collections;
using Google.Protobuf.Reflection;
using pbr = Google.Protobuf.Reflection;
using scg = System.Collections.Generic;

namespace Google.Maps.Api {
#region Enums
/// <summary>
/// Each member maps a C# name to its schema name through OriginalName, so renaming a C# member does
/// not change the name used in JSON output, while changing a number does change what is written and
/// read on the wire.
/// </summary>
public enum FieldBehavior {
    [pbr::OriginalName("FIELD_BEHAVIOR_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("OPTIONAL")] Optional = 1,
    [pbr::OriginalName("REQUIRED")] Required = 2,
    [pbr::OriginalName("OUTPUT_ONLY")] OutputOnly = 3,
    [pbr::OriginalName("INPUT_ONLY")] InputOnly = 4,
    [pbr::OriginalName("IMMUTABLE")] Immutable = 5,
}
#endregion
}

namespace Google.Maps.PlayableLocations.V3 {
#region Enums
/// <summary>
/// Zero is Unspecified here as in every enum in this file, so a field left at this value is treated
/// as absent rather than as Free.
/// </summary>
public enum AccessType {
    [pbr::OriginalName("ACCESS_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("FREE")] Free = 1,
    [pbr::OriginalName("PAID")] Paid = 2,
}

public enum ContentRating {
    [pbr::OriginalName("CONTENT_RATING_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("EVERYONE")] Everyone = 1,
    [pbr::OriginalName("ADULTS_ONLY")] AdultsOnly = 2,
}

public enum LanguageFlag {
    [pbr::OriginalName("LANGUAGE_FLAG_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("IN_LOCAL_LANGUAGE")] InLocalLanguage = 1,
}
#endregion
}

namespace Google.Maps.VectorTile.V1 {
#region Enums
/// <summary>
/// The values are not in declaration order. Each value above 16 equals an earlier value times 16
/// plus a small number: 17 = 1*16+1, 532 = 33*16+4 and 8513 = 532*16+1. A new member must get an
/// unused number, since a repeated number would make two names parse to the same value.
/// </summary>
public enum FeatureType {
    [pbr::OriginalName("FEATURE_TYPE_UNSPECIFIED")] Unspecified = 0,
    [pbr::OriginalName("STRUCTURE")] Structure = 1,
    [pbr::OriginalName("BAR")] Bar = 17,
    [pbr::OriginalName("BANK")] Bank = 18,
    [pbr::OriginalName("LODGING")] Lodging = 19,
    [pbr::OriginalName("CAFE")] Cafe = 20,
    [pbr::OriginalName("RESTAURANT")] Restaurant = 21,
    [pbr::OriginalName("EVENT_VENUE")] EventVenue = 22,
    [pbr::OriginalName("TOURIST_DESTINATION")] TouristDestination = 23,
    [pbr::OriginalName("SHOPPING")] Shopping = 24,
    [pbr::OriginalName("SCHOOL")] School = 25,
    [pbr::OriginalName("SEGMENT")] Segment = 2,
    [pbr::OriginalName("ROAD")] Road = 33,
    [pbr::OriginalName("LOCAL_ROAD")] LocalRoad = 530,
    [pbr::OriginalName("ARTERIAL_ROAD")] ArterialRoad = 531,
    [pbr::OriginalName("HIGHWAY")] Highway = 532,
    [pbr::OriginalName("CONTROLLED_ACCESS_HIGHWAY")] ControlledAccessHighway = 8513,
    [pbr::OriginalName("FOOTPATH")] Footpath = 34,
    [pbr::OriginalName("RAIL")] Rail = 35,
    [pbr::OriginalName("FERRY")] Ferry = 36,
    [pbr::OriginalName("REGION")] Region = 3,
    [pbr::OriginalName("PARK")] Park = 49,
    [pbr::OriginalName("BEACH")] Beach = 50,
    [pbr::OriginalName("FOREST")] Forest = 51,
    [pbr::OriginalName("POLITICAL")] Political = 52,
    [pbr::OriginalName("ADMINISTRATIVE_AREA1")] AdministrativeArea1 = 833,
    [pbr::OriginalName("LOCALITY")] Locality = 834,
    [pbr::OriginalName("SUBLOCALITY")] Sublocality = 835,
    [pbr::OriginalName("WATER")] Water = 4,
}
#endregion
}
#endregion Designer generated code
