#!/usr/bin/env bash
# Run from the repo root; W is a scratch folder outside the repo.
set -e
W=/tmp/protogen; rm -rf $W; mkdir -p $W/out
T=~/.nuget/packages/google.protobuf.tools/3.36.2/tools   # after restoring Google.Protobuf.Tools 3.36.2
PROTOC=$T/linux_$( [ "$(uname -m)" = aarch64 ] && echo aarch64 || echo x64 )/protoc
S=Google.Maps.Proto/src
# 1. the .proto inputs of the repo (+ the well-known types they and the descriptors import) as a descriptor set
$PROTOC -IGoogle.Maps.Proto/proto -I$T --include_imports --descriptor_set_out=$W/deps.pb \
  google/api/annotations.proto google/api/client.proto google/api/field_behavior.proto google/type/latlng.proto \
  google/maps/unity/clientinfo.proto google/rpc/status.proto musk_clearcut.proto \
  google/protobuf/duration.proto google/protobuf/field_mask.proto
# 2. append the descriptors serialized in the *Reflection.cs files (FileDescriptorSet field 1)
python3 - $W $S <<'PY'
import re, base64, sys
w, s = sys.argv[1], sys.argv[2]
def varint(n):
    b = b''
    while n > 0x7f: b += bytes([n & 0x7f | 0x80]); n >>= 7
    return b + bytes([n])
data = open(w + '/deps.pb', 'rb').read()
for f in ['VectorTile/V1/VectortileReflection.cs', 'PlayableLocations/V3/ResourcesReflection.cs',
          'PlayableLocations/V3/PlayablelocationsReflection.cs', 'Proto/ClientanalyticsReflection.cs']:
    m = re.search(r'FromBase64String\((.*?)\)\);', open(s + '/' + f).read(), re.S)
    d = base64.b64decode(''.join(re.findall(r'"([^"]*)"', m.group(1))))
    data += b'\x0a' + varint(len(d)) + d
open(w + '/all.pb', 'wb').write(data)
PY
# 3. generate C#
$PROTOC --descriptor_set_in=$W/all.pb --csharp_out=$W/out vectortile.proto \
  google/maps/playablelocations/v3/resources.proto google/maps/playablelocations/v3/playablelocations.proto \
  geo/gaming/unity/src/proto_v1/clearcut/clientanalytics.proto google/api/annotations.proto google/api/client.proto \
  google/api/field_behavior.proto google/type/latlng.proto google/maps/unity/clientinfo.proto google/rpc/status.proto \
  musk_clearcut.proto
# 4. the dependency files whole; of the others only the top-level types the repo lacks
cp $W/out/Annotations.cs $W/out/Client.cs $W/out/FieldBehavior.cs $S/Api/
cp $W/out/Latlng.cs $S/Type/; cp $W/out/Clientinfo.cs $S/Unity/; cp $W/out/Status.cs $S/Rpc/
python3 - $W/out $S <<'PY'
import re, sys
o, s = sys.argv[1], sys.argv[2]
jobs = [('Vectortile', 'VectorTile/V1/VectortileMessages.cs', 'TerrainTile TileCoordinates ProviderInfo Feature Relation SegmentInfo ExtrudedArea ModeledVolume Vertex2DList Vertex3DList'),
        ('Resources', 'PlayableLocations/V3/ResourcesMessages.cs', 'DisplayName FormattedAddress Address BiomeTypeProto Capacity Dwellability ArtisticallyInteresting Ranking Criterion PointExclusion AreaFilter ProximityOptions NearbyType PlayableLocationList Territory Polygon Ring'),
        ('Playablelocations', 'PlayableLocations/V3/PlayablelocationsMessages.cs', 'SearchPlayableLocationsRequest GenerateTerritoriesRequest GenerateTerritoriesResponse'),
        ('Clientanalytics', 'Proto/ClientanalyticsMessages.cs', 'LogEvent ClientInfo LogResponse'),
        ('MuskClearcut', 'Proto/MuskClearcutReflection.cs', 'MuskClearcutReflection')]
decl = re.compile(r'^  public (sealed partial class|enum|static partial class) (\w+)')
for src, dst, keep in jobs:
    lines = open(o + '/' + src + '.cs').read().split('\n')
    i = next(i for i, l in enumerate(lines) if l.startswith('namespace '))
    out = lines[:i + 1] + ['']
    for j, l in enumerate(lines):
        m = decl.match(l)
        if not m or m.group(2) not in keep.split(): continue
        a = j
        while lines[a - 1].startswith(('  ///', '  [')): a -= 1
        e = lines.index('  }', j)
        out += lines[a:e + 1] + ['']
    open(s + '/' + dst, 'w').write('\n'.join(out + ['}', '', '#endregion Designer generated code', '']))
PY
# 5. the saved impressions state (no descriptor of it in the repo; written from PresentedImpressions' calls)
$PROTOC -IGoogle.Maps.Proto/proto --csharp_out=$S/PlayableLocations impressions_state.proto
