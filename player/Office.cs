public static class Office { public static void Build(Game game) { Kit.Rig(); } }
