#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
// source: game.proto
namespace com.zenmerix {

  /// <summary>Holder for reflection information generated from game.proto</summary>
  public static class GameReflection {

    #region Descriptor
    /// <summary>File descriptor for game.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // C# runs the static constructor before the first access to any static member, so this
      // getter never returns the field before it has been built.
      get { return descriptor; }
    }
    /// <summary>
    /// The static constructor is the only code that writes this field, and it writes it once; every
    /// later read returns the same instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs at most once per application domain, on first use of the class. If decoding or
    /// FromGeneratedCode throws, the runtime wraps the error in a TypeInitializationException.
    /// Every later access to Descriptor then fails the same way rather than retrying.
    /// </summary>
    static GameReflection() {
      // The chunks are joined into one Base64 string before decoding, so a chunk boundary can fall
      // anywhere. FromBase64String throws FormatException if the joined text has invalid
      // characters or a length that is not a multiple of four. The resulting bytes are the
      // serialized file descriptor that FromGeneratedCode parses; nothing else reads them.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CgpnYW1lLnByb3RvEhBjb20uZGF5c29md29uZGVyGiBnb29nbGUvcHJvdG9i",
            "dWYvZGVzY3JpcHRvci5wcm90byJYCgtQYXJ0bmVyVXNlchISCgpwYXJ0bmVy",
            "X2lkGAEgASgJEhwKFHBhcnRuZXJfZGlzcGxheV9uYW1lGAIgASgJEhcKD3Bh",
            "cnRuZXJfdXNlcl9pZBgDIAEoCSKDAwoGUGxheWVyEgwKBG5hbWUYASABKAkS",
            "DAoCaWQYAiABKAVIABINCgVrYXJtYRgFIAEoBRISCgpyYW5rX3Njb3JlGAcg",
            "ASgBEhIKCHdfd193X2lkGAkgASgFSAESDAoEcmFuaxgKIAEoBRIQCghuYl9n",
            "YW1lcxgLIAEoBRIOCgZiYW5uZWQYDCABKAgSDwoHYmxvY2tlZBgNIAEoCBIo",
            "CgZhdmF0YXIYDiABKAsyGC5jb20uZGF5c29md29uZGVyLkF2YXRhchIQCghs",
            "YW5ndWFnZRgPIAEoBRIKCgJ0ehgQIAEoCRIlCgVyYW5rcxgRIAMoCzIWLmNv",
            "bS5kYXlzb2Z3b25kZXIuUmFuaxIuCgZyaWdodHMYEiABKAsyHi5jb20uZGF5",
            "c29md29uZGVyLkFjY2Vzc1JpZ2h0cxIzCgxwYXJ0bmVyX3VzZXIYFiABKAsy",
            "HS5jb20uZGF5c29md29uZGVyLlBhcnRuZXJVc2VyQgcKBWxvY2FsQggKBmds",
            "b2JhbCKlAQoIQWN0aXZpdHkimAEKBENvZGUSCwoHVU5LTk9XThAAEhAKDERJ",
            "U0NPTk5FQ1RFRBABEggKBElETEUQAhIJCgVMT0JCWRADEhMKD1BMQVlJTkdf",
            "T0ZGTElORRAEEhIKDlBMQVlJTkdfT05MSU5FEAUSCwoHV0FJVElORxAGEgkK",
            "BU9USEVSEAcSDAoIQlJPV1NJTkcQCBINCglPQlNFUlZJTkcQCSKdAQoOUGxh",
            "eWVyQWN0aXZpdHkSDwoHdXNlcl9pZBgBIAEoBRIQCghsYXN0X3VzZRgCIAEo",
            "AxIxCghhY3Rpdml0eRgDIAEoDjIfLmNvbS5kYXlzb2Z3b25kZXIuQWN0aXZp",
            "dHkuQ29kZRIRCgljbGllbnRfaWQYBCABKAkSEQoJZ2FtZV90eXBlGAUgASgJ",
            "Eg8KB3BheWxvYWQYBiABKAkiNQoGQXZhdGFyEgoKAmlkGAEgASgFEhAKCGxv",
            "Y2F0aW9uGAIgASgJEg0KBWltYWdlGAMgASgJIkgKBFJhbmsSDAoEcmFuaxgB",
            "IAEoBRISCgpyYW5rX3Njb3JlGAIgASgCEgwKBG5hbWUYAyABKAkSEAoIbmJf",
            "Z2FtZXMYBCABKAUipAEKE1BsYXllclJhbmtpbmdVcGRhdGUSEQoJcGxheWVy",
            "X2lkGAEgASgFEg0KBWRlbHRhGAIgASgCEhYKDm9sZF9yYW5rX3Njb3JlGAMg",
            "ASgBEhYKDm5ld19yYW5rX3Njb3JlGAQgASgBEg8KB3ZhcmlhbnQYBSABKAkS",
            "FAoMb2xkX25iX2dhbWVzGAYgASgFEhQKDG5ld19uYl9nYW1lcxgHIAEoBSJG",
            "Cg1SYW5raW5nVXBkYXRlEjUKBnVwZGF0ZRgBIAMoCzIlLmNvbS5kYXlzb2Z3",
            "b25kZXIuUGxheWVyUmFua2luZ1VwZGF0ZSJaCgpGaW5hbFNjb3JlEhEKCXBs",
            "YXllcl9pZBgBIAEoBRIRCglnYW1lX3JhbmsYAiABKAUSEgoGd2lubmVyGAMg",
            "ASgIQgIYARISCgpnYW1lX3Njb3JlGAQgASgCImMKEVBsYXllckFjaGlldmVt",
            "ZW50EjIKC2FjaGlldmVtZW50GAEgASgLMh0uY29tLmRheXNvZndvbmRlci5B",
            "Y2hpZXZlbWVudBIMCgRkYXRlGAIgASgJEgwKBGdhbWUYAyABKAkiqAIKC0Fj",
            "aGlldmVtZW50EgoKAmlkGAEgASgFEgwKBG5hbWUYAiABKAkSEwoLZGVzY3Jp",
            "cHRpb24YAyABKAkSMAoEdHlwZRgEIAEoDjIiLmNvbS5kYXlzb2Z3b25kZXIu",
            "QWNoaWV2ZW1lbnQuVHlwZRI0CgZzdGF0dXMYBiABKA4yJC5jb20uZGF5c29m",
            "d29uZGVyLkFjaGlldmVtZW50LlN0YXR1cxIOCgZzZWNyZXQYByABKAgSCwoD",
            "dGFnGAkgASgJIioKBlN0YXR1cxIHCgNORVcQABIKCgZBQ1RJVkUQARILCgdS",
            "RVRJUkVEEAIiOQoEVHlwZRIKCgZOT1JNQUwQABILCgdPRkZJQ0VSEAESCQoF",
            "RVZFTlQQAxINCglDT01NVU5JVFkQBCJnChdQbGF5ZXJBY2hpZXZlbWVudFVw",
            "ZGF0ZRIRCglwbGF5ZXJfaWQYASABKAUSOQoMYWNoaWV2ZW1lbnRzGAIgAygL",
            "MiMuY29tLmRheXNvZndvbmRlci5QbGF5ZXJBY2hpZXZlbWVudCJbChFBY2hp",
            "ZXZlbWVudFVwZGF0ZRJGChNhY2hpZXZlbWVudF91cGRhdGVzGAEgAygLMiku",
            "Y29tLmRheXNvZndvbmRlci5QbGF5ZXJBY2hpZXZlbWVudFVwZGF0ZSJsCgxB",
            "Y2Nlc3NSaWdodHMSNAoGcmlnaHRzGAEgAygLMiQuY29tLmRheXNvZndvbmRl",
            "ci5BY2Nlc3NSaWdodHMuUmlnaHQaJgoFUmlnaHQSDAoEbmFtZRgBIAEoCRIP",
            "CgdmZWF0dXJlGAIgASgJOjEKCHJlc2VydmVkEh0uZ29vZ2xlLnByb3RvYnVm",
            "LkZpZWxkT3B0aW9ucxjShgMgASgIOjUKDGV4cGVyaW1lbnRhbBIdLmdvb2ds",
            "ZS5wcm90b2J1Zi5GaWVsZE9wdGlvbnMY04YDIAEoCEI3Chhjb20uZGF5c29m",
            "d29uZGVyLmdhbWUucGJCBlBCR2FtZUgBqgIQY29tLmRheXNvZndvbmRlcmIG",
            "cHJvdG8z"));
      // The three arguments are the raw bytes, the dependency descriptors and a type table. The
      // outer GeneratedClrTypeInfo has null for file-level enums and lists one entry per message,
      // matched by position to the messages in the bytes. Reordering or dropping an entry
      // misaligns the pairing. Each entry gives the class, its parser, property names in field
      // order, oneof names, nested enum types and nested message entries. Player, for example,
      // lists fifteen properties and the oneofs Local and Global. Activity has no fields but nests
      // the enum Code, Achievement nests Status and Type, and AccessRights nests the message Right
      // with Name and Feature.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { pbr::FileDescriptor.DescriptorProtoFileDescriptor, },
          new pbr::GeneratedClrTypeInfo(null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.PartnerUser), global::com.zenmerix.PartnerUser.Parser, new[]{ "PartnerId", "PartnerDisplayName", "PartnerUserId" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.Player), global::com.zenmerix.Player.Parser, new[]{ "Name", "Id", "Karma", "RankScore", "WWWId", "Rank", "NbGames", "Banned", "Blocked", "Avatar", "Language", "Tz", "Ranks", "Rights", "PartnerUser" }, new[]{ "Local", "Global" }, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.Activity), global::com.zenmerix.Activity.Parser, null, null, new[]{ typeof(global::com.zenmerix.Activity.Types.Code) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.PlayerActivity), global::com.zenmerix.PlayerActivity.Parser, new[]{ "UserId", "LastUse", "Activity", "ClientId", "GameType", "Payload" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.Avatar), global::com.zenmerix.Avatar.Parser, new[]{ "Id", "Location", "Image" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.Rank), global::com.zenmerix.Rank.Parser, new[]{ "Rank_", "RankScore", "Name", "NbGames" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.PlayerRankingUpdate), global::com.zenmerix.PlayerRankingUpdate.Parser, new[]{ "PlayerId", "Delta", "OldRankScore", "NewRankScore", "Variant", "OldNbGames", "NewNbGames" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.RankingUpdate), global::com.zenmerix.RankingUpdate.Parser, new[]{ "Update" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.FinalScore), global::com.zenmerix.FinalScore.Parser, new[]{ "PlayerId", "GameRank", "Winner", "GameScore" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.PlayerAchievement), global::com.zenmerix.PlayerAchievement.Parser, new[]{ "Achievement", "Date", "Game" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.Achievement), global::com.zenmerix.Achievement.Parser, new[]{ "Id", "Name", "Description", "Type", "Status", "Secret", "Tag" }, null, new[]{ typeof(global::com.zenmerix.Achievement.Types.Status), typeof(global::com.zenmerix.Achievement.Types.Type) }, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.PlayerAchievementUpdate), global::com.zenmerix.PlayerAchievementUpdate.Parser, new[]{ "PlayerId", "Achievements" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.AchievementUpdate), global::com.zenmerix.AchievementUpdate.Parser, new[]{ "AchievementUpdates" }, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.AccessRights), global::com.zenmerix.AccessRights.Parser, new[]{ "Rights" }, null, null, new pbr::GeneratedClrTypeInfo[] { new pbr::GeneratedClrTypeInfo(typeof(global::com.zenmerix.AccessRights.Types.Right), global::com.zenmerix.AccessRights.Types.Right.Parser, new[]{ "Name", "Feature" }, null, null, null)})
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
