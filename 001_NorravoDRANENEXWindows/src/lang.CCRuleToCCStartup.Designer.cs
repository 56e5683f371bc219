namespace Norravo.DRANENEX.Windows {
    internal partial class lang {
        
        internal static string CCRule_2103 {
            get {
                return ResourceManager.GetString("CCRule_2103", resourceCulture);
            }
        }
        
        internal static string CCRule_2104 {
            get {
                return ResourceManager.GetString("CCRule_2104", resourceCulture);
            }
        }
        
        internal static string CCRule_2105 {
            get {
                return ResourceManager.GetString("CCRule_2105", resourceCulture);
            }
        }
        
        internal static string CCRule_2106 {
            get {
                return ResourceManager.GetString("CCRule_2106", resourceCulture);
            }
        }
        
        internal static string CCRule_2107 {
            get {
                return ResourceManager.GetString("CCRule_2107", resourceCulture);
            }
        }
        
        internal static string CCRule_2108 {
            get {
                return ResourceManager.GetString("CCRule_2108", resourceCulture);
            }
        }
        
        internal static string CCRule_2109 {
            get {
                return ResourceManager.GetString("CCRule_2109", resourceCulture);
            }
        }
        
        internal static string CCRule_2110 {
            get {
                return ResourceManager.GetString("CCRule_2110", resourceCulture);
            }
        }
        
        internal static string CCRule_2111 {
            get {
                return ResourceManager.GetString("CCRule_2111", resourceCulture);
            }
        }
        
        internal static string CCRule_2112 {
            get {
                return ResourceManager.GetString("CCRule_2112", resourceCulture);
            }
        }
        
        internal static string CCRule_2113 {
            get {
                return ResourceManager.GetString("CCRule_2113", resourceCulture);
            }
        }
        
        internal static string CCRule_2114 {
            get {
                return ResourceManager.GetString("CCRule_2114", resourceCulture);
            }
        }
        
        internal static string CCRule_2115 {
            get {
                return ResourceManager.GetString("CCRule_2115", resourceCulture);
            }
        }
        
        internal static string CCRule_2116 {
            get {
                return ResourceManager.GetString("CCRule_2116", resourceCulture);
            }
        }
        
        internal static string CCRule_2117 {
            get {
                return ResourceManager.GetString("CCRule_2117", resourceCulture);
            }
        }
        
        internal static string CCRule_2118 {
            get {
                return ResourceManager.GetString("CCRule_2118", resourceCulture);
            }
        }
        
        internal static string CCRule_2119 {
            get {
                return ResourceManager.GetString("CCRule_2119", resourceCulture);
            }
        }
        
        internal static string CCRule_2120 {
            get {
                return ResourceManager.GetString("CCRule_2120", resourceCulture);
            }
        }
        
        internal static string CCRule_2121 {
            get {
                return ResourceManager.GetString("CCRule_2121", resourceCulture);
            }
        }
        
        internal static string CCRule_2122 {
            get {
                return ResourceManager.GetString("CCRule_2122", resourceCulture);
            }
        }
        
        internal static string CCRule_2123 {
            get {
                return ResourceManager.GetString("CCRule_2123", resourceCulture);
            }
        }
        
        internal static string CCRule_2124 {
            get {
                return ResourceManager.GetString("CCRule_2124", resourceCulture);
            }
        }
        
        internal static string CCRule_2125 {
            get {
                return ResourceManager.GetString("CCRule_2125", resourceCulture);
            }
        }
        
        internal static string CCRule_2126 {
            get {
                return ResourceManager.GetString("CCRule_2126", resourceCulture);
            }
        }
        
        internal static string CCRule_2127 {
            get {
                return ResourceManager.GetString("CCRule_2127", resourceCulture);
            }
        }
        
        internal static string CCRule_2128 {
            get {
                return ResourceManager.GetString("CCRule_2128", resourceCulture);
            }
        }
        
        internal static string CCRule_2131 {
            get {
                return ResourceManager.GetString("CCRule_2131", resourceCulture);
            }
        }
        
        internal static string CCRule_2132 {
            get {
                return ResourceManager.GetString("CCRule_2132", resourceCulture);
            }
        }
        
        internal static string CCRule_2133 {
            get {
                return ResourceManager.GetString("CCRule_2133", resourceCulture);
            }
        }
        
        internal static string CCRule_2134 {
            get {
                return ResourceManager.GetString("CCRule_2134", resourceCulture);
            }
        }
        
        internal static string CCRule_2135 {
            get {
                return ResourceManager.GetString("CCRule_2135", resourceCulture);
            }
        }
        
        internal static string CCRule_2136 {
            get {
                return ResourceManager.GetString("CCRule_2136", resourceCulture);
            }
        }
        
        internal static string CCRule_2137 {
            get {
                return ResourceManager.GetString("CCRule_2137", resourceCulture);
            }
        }
        
        internal static string CCRule_2138 {
            get {
                return ResourceManager.GetString("CCRule_2138", resourceCulture);
            }
        }
        
        internal static string CCRule_2139 {
            get {
                return ResourceManager.GetString("CCRule_2139", resourceCulture);
            }
        }
        
        internal static string CCRule_2140 {
            get {
                return ResourceManager.GetString("CCRule_2140", resourceCulture);
            }
        }
        
        internal static string CCRule_2141 {
            get {
                return ResourceManager.GetString("CCRule_2141", resourceCulture);
            }
        }
        
        internal static string CCRule_2142 {
            get {
                return ResourceManager.GetString("CCRule_2142", resourceCulture);
            }
        }
        
        internal static string CCRule_2143 {
            get {
                return ResourceManager.GetString("CCRule_2143", resourceCulture);
            }
        }
        
        internal static string CCRule_2144 {
            get {
                return ResourceManager.GetString("CCRule_2144", resourceCulture);
            }
        }
        
        internal static string CCRule_2145 {
            get {
                return ResourceManager.GetString("CCRule_2145", resourceCulture);
            }
        }
        
        internal static string CCRule_2146 {
            get {
                return ResourceManager.GetString("CCRule_2146", resourceCulture);
            }
        }
        
        internal static string CCRule_2147 {
            get {
                return ResourceManager.GetString("CCRule_2147", resourceCulture);
            }
        }
        
        internal static string CCRule_2148 {
            get {
                return ResourceManager.GetString("CCRule_2148", resourceCulture);
            }
        }
        
        internal static string CCRule_2149 {
            get {
                return ResourceManager.GetString("CCRule_2149", resourceCulture);
            }
        }
        
        internal static string CCRule_2150 {
            get {
                return ResourceManager.GetString("CCRule_2150", resourceCulture);
            }
        }
        
        internal static string CCRule_2151 {
            get {
                return ResourceManager.GetString("CCRule_2151", resourceCulture);
            }
        }
        
        internal static string CCRule_2152 {
            get {
                return ResourceManager.GetString("CCRule_2152", resourceCulture);
            }
        }
        
        internal static string CCRule_2153 {
            get {
                return ResourceManager.GetString("CCRule_2153", resourceCulture);
            }
        }
        
        internal static string CCRule_2154 {
            get {
                return ResourceManager.GetString("CCRule_2154", resourceCulture);
            }
        }
        
        internal static string CCRule_2155 {
            get {
                return ResourceManager.GetString("CCRule_2155", resourceCulture);
            }
        }
        
        internal static string CCRule_2156 {
            get {
                return ResourceManager.GetString("CCRule_2156", resourceCulture);
            }
        }
        
        internal static string CCRule_2158 {
            get {
                return ResourceManager.GetString("CCRule_2158", resourceCulture);
            }
        }
        
        internal static string CCRule_2159 {
            get {
                return ResourceManager.GetString("CCRule_2159", resourceCulture);
            }
        }
        
        internal static string CCRule_2160 {
            get {
                return ResourceManager.GetString("CCRule_2160", resourceCulture);
            }
        }
        
        internal static string CCRule_2161 {
            get {
                return ResourceManager.GetString("CCRule_2161", resourceCulture);
            }
        }
        
        internal static string CCRule_2162 {
            get {
                return ResourceManager.GetString("CCRule_2162", resourceCulture);
            }
        }
        
        internal static string CCRule_2163 {
            get {
                return ResourceManager.GetString("CCRule_2163", resourceCulture);
            }
        }
        
        internal static string CCRule_2164 {
            get {
                return ResourceManager.GetString("CCRule_2164", resourceCulture);
            }
        }
        
        internal static string CCRule_2165 {
            get {
                return ResourceManager.GetString("CCRule_2165", resourceCulture);
            }
        }
        
        internal static string CCRule_2166 {
            get {
                return ResourceManager.GetString("CCRule_2166", resourceCulture);
            }
        }
        
        internal static string CCRule_2167 {
            get {
                return ResourceManager.GetString("CCRule_2167", resourceCulture);
            }
        }
        
        internal static string CCRule_2168 {
            get {
                return ResourceManager.GetString("CCRule_2168", resourceCulture);
            }
        }
        
        internal static string CCRule_2169 {
            get {
                return ResourceManager.GetString("CCRule_2169", resourceCulture);
            }
        }
        
        internal static string CCRule_2170 {
            get {
                return ResourceManager.GetString("CCRule_2170", resourceCulture);
            }
        }
        
        internal static string CCRule_2171 {
            get {
                return ResourceManager.GetString("CCRule_2171", resourceCulture);
            }
        }
        
        internal static string CCRule_2172 {
            get {
                return ResourceManager.GetString("CCRule_2172", resourceCulture);
            }
        }
        
        internal static string CCRule_2173 {
            get {
                return ResourceManager.GetString("CCRule_2173", resourceCulture);
            }
        }
        
        internal static string CCRule_2174 {
            get {
                return ResourceManager.GetString("CCRule_2174", resourceCulture);
            }
        }
        
        internal static string CCRule_2175 {
            get {
                return ResourceManager.GetString("CCRule_2175", resourceCulture);
            }
        }
        
        internal static string CCRule_2176 {
            get {
                return ResourceManager.GetString("CCRule_2176", resourceCulture);
            }
        }
        
        internal static string CCRule_2177 {
            get {
                return ResourceManager.GetString("CCRule_2177", resourceCulture);
            }
        }
        
        internal static string CCRule_2178 {
            get {
                return ResourceManager.GetString("CCRule_2178", resourceCulture);
            }
        }
        
        internal static string CCRule_2179 {
            get {
                return ResourceManager.GetString("CCRule_2179", resourceCulture);
            }
        }
        
        internal static string CCRule_2180 {
            get {
                return ResourceManager.GetString("CCRule_2180", resourceCulture);
            }
        }
        
        internal static string CCRule_2181 {
            get {
                return ResourceManager.GetString("CCRule_2181", resourceCulture);
            }
        }
        
        internal static string CCRule_2182 {
            get {
                return ResourceManager.GetString("CCRule_2182", resourceCulture);
            }
        }
        
        internal static string CCRule_2183 {
            get {
                return ResourceManager.GetString("CCRule_2183", resourceCulture);
            }
        }
        
        internal static string CCRule_2184 {
            get {
                return ResourceManager.GetString("CCRule_2184", resourceCulture);
            }
        }
        
        internal static string CCRule_2185 {
            get {
                return ResourceManager.GetString("CCRule_2185", resourceCulture);
            }
        }
        
        internal static string CCRule_2186 {
            get {
                return ResourceManager.GetString("CCRule_2186", resourceCulture);
            }
        }
        
        internal static string CCRule_2187 {
            get {
                return ResourceManager.GetString("CCRule_2187", resourceCulture);
            }
        }
        
        internal static string CCRule_2188 {
            get {
                return ResourceManager.GetString("CCRule_2188", resourceCulture);
            }
        }
        
        internal static string CCRule_2189 {
            get {
                return ResourceManager.GetString("CCRule_2189", resourceCulture);
            }
        }
        
        internal static string CCRule_2190 {
            get {
                return ResourceManager.GetString("CCRule_2190", resourceCulture);
            }
        }
        
        internal static string CCRule_2191 {
            get {
                return ResourceManager.GetString("CCRule_2191", resourceCulture);
            }
        }
        
        internal static string CCRule_2193 {
            get {
                return ResourceManager.GetString("CCRule_2193", resourceCulture);
            }
        }
        
        internal static string CCRule_2194 {
            get {
                return ResourceManager.GetString("CCRule_2194", resourceCulture);
            }
        }
        
        internal static string CCRule_2195 {
            get {
                return ResourceManager.GetString("CCRule_2195", resourceCulture);
            }
        }
        
        internal static string CCRule_2196 {
            get {
                return ResourceManager.GetString("CCRule_2196", resourceCulture);
            }
        }
        
        internal static string CCRule_2198 {
            get {
                return ResourceManager.GetString("CCRule_2198", resourceCulture);
            }
        }
        
        internal static string CCRule_2200 {
            get {
                return ResourceManager.GetString("CCRule_2200", resourceCulture);
            }
        }
        
        internal static string CCRule_2201 {
            get {
                return ResourceManager.GetString("CCRule_2201", resourceCulture);
            }
        }
        
        internal static string CCRule_2202 {
            get {
                return ResourceManager.GetString("CCRule_2202", resourceCulture);
            }
        }
        
        internal static string CCRule_2203 {
            get {
                return ResourceManager.GetString("CCRule_2203", resourceCulture);
            }
        }
        
        internal static string CCRule_2204 {
            get {
                return ResourceManager.GetString("CCRule_2204", resourceCulture);
            }
        }
        
        internal static string CCRule_2205 {
            get {
                return ResourceManager.GetString("CCRule_2205", resourceCulture);
            }
        }
        
        internal static string CCRule_2206 {
            get {
                return ResourceManager.GetString("CCRule_2206", resourceCulture);
            }
        }
        
        internal static string CCRule_2207 {
            get {
                return ResourceManager.GetString("CCRule_2207", resourceCulture);
            }
        }
        
        internal static string CCRule_2208 {
            get {
                return ResourceManager.GetString("CCRule_2208", resourceCulture);
            }
        }
        
        internal static string CCRule_2209 {
            get {
                return ResourceManager.GetString("CCRule_2209", resourceCulture);
            }
        }
        
        internal static string CCRule_2210 {
            get {
                return ResourceManager.GetString("CCRule_2210", resourceCulture);
            }
        }
        
        internal static string CCRule_2211 {
            get {
                return ResourceManager.GetString("CCRule_2211", resourceCulture);
            }
        }
        
        internal static string CCRule_2212 {
            get {
                return ResourceManager.GetString("CCRule_2212", resourceCulture);
            }
        }
        
        internal static string CCRule_2213 {
            get {
                return ResourceManager.GetString("CCRule_2213", resourceCulture);
            }
        }
        
        internal static string CCRule_2214 {
            get {
                return ResourceManager.GetString("CCRule_2214", resourceCulture);
            }
        }
        
        internal static string CCRule_2215 {
            get {
                return ResourceManager.GetString("CCRule_2215", resourceCulture);
            }
        }
        
        internal static string CCRule_2216 {
            get {
                return ResourceManager.GetString("CCRule_2216", resourceCulture);
            }
        }
        
        internal static string CCRule_2217 {
            get {
                return ResourceManager.GetString("CCRule_2217", resourceCulture);
            }
        }
        
        internal static string CCRule_2218 {
            get {
                return ResourceManager.GetString("CCRule_2218", resourceCulture);
            }
        }
        
        internal static string CCRule_2219 {
            get {
                return ResourceManager.GetString("CCRule_2219", resourceCulture);
            }
        }
        
        internal static string CCRule_2220 {
            get {
                return ResourceManager.GetString("CCRule_2220", resourceCulture);
            }
        }
        
        internal static string CCRule_2221 {
            get {
                return ResourceManager.GetString("CCRule_2221", resourceCulture);
            }
        }
        
        internal static string CCRule_2222 {
            get {
                return ResourceManager.GetString("CCRule_2222", resourceCulture);
            }
        }
        
        internal static string CCRule_2223 {
            get {
                return ResourceManager.GetString("CCRule_2223", resourceCulture);
            }
        }
        
        internal static string CCRule_2224 {
            get {
                return ResourceManager.GetString("CCRule_2224", resourceCulture);
            }
        }
        
        internal static string CCRule_2225 {
            get {
                return ResourceManager.GetString("CCRule_2225", resourceCulture);
            }
        }
        
        internal static string CCRule_2226 {
            get {
                return ResourceManager.GetString("CCRule_2226", resourceCulture);
            }
        }
        
        internal static string CCRule_2227 {
            get {
                return ResourceManager.GetString("CCRule_2227", resourceCulture);
            }
        }
        
        internal static string CCRule_2228 {
            get {
                return ResourceManager.GetString("CCRule_2228", resourceCulture);
            }
        }
        
        internal static string CCRule_2229 {
            get {
                return ResourceManager.GetString("CCRule_2229", resourceCulture);
            }
        }
        
        internal static string CCRule_2230 {
            get {
                return ResourceManager.GetString("CCRule_2230", resourceCulture);
            }
        }
        
        internal static string CCRule_2231 {
            get {
                return ResourceManager.GetString("CCRule_2231", resourceCulture);
            }
        }
        
        internal static string CCRule_2232 {
            get {
                return ResourceManager.GetString("CCRule_2232", resourceCulture);
            }
        }
        
        internal static string CCRule_2233 {
            get {
                return ResourceManager.GetString("CCRule_2233", resourceCulture);
            }
        }
        
        internal static string CCRule_2234 {
            get {
                return ResourceManager.GetString("CCRule_2234", resourceCulture);
            }
        }
        
        internal static string CCRule_2235 {
            get {
                return ResourceManager.GetString("CCRule_2235", resourceCulture);
            }
        }
        
        internal static string CCRule_2236 {
            get {
                return ResourceManager.GetString("CCRule_2236", resourceCulture);
            }
        }
        
        internal static string CCRule_2237 {
            get {
                return ResourceManager.GetString("CCRule_2237", resourceCulture);
            }
        }
        
        internal static string CCRule_2238 {
            get {
                return ResourceManager.GetString("CCRule_2238", resourceCulture);
            }
        }
        
        internal static string CCRule_2239 {
            get {
                return ResourceManager.GetString("CCRule_2239", resourceCulture);
            }
        }
        
        internal static string CCRule_2240 {
            get {
                return ResourceManager.GetString("CCRule_2240", resourceCulture);
            }
        }
        
        internal static string CCRule_2241 {
            get {
                return ResourceManager.GetString("CCRule_2241", resourceCulture);
            }
        }
        
        internal static string CCRule_2242 {
            get {
                return ResourceManager.GetString("CCRule_2242", resourceCulture);
            }
        }
        
        internal static string CCRule_2243 {
            get {
                return ResourceManager.GetString("CCRule_2243", resourceCulture);
            }
        }
        
        internal static string CCRule_2244 {
            get {
                return ResourceManager.GetString("CCRule_2244", resourceCulture);
            }
        }
        
        internal static string CCRule_2245 {
            get {
                return ResourceManager.GetString("CCRule_2245", resourceCulture);
            }
        }
        
        internal static string CCRule_2246 {
            get {
                return ResourceManager.GetString("CCRule_2246", resourceCulture);
            }
        }
        
        internal static string CCRule_2247 {
            get {
                return ResourceManager.GetString("CCRule_2247", resourceCulture);
            }
        }
        
        internal static string CCRule_2248 {
            get {
                return ResourceManager.GetString("CCRule_2248", resourceCulture);
            }
        }
        
        internal static string CCRule_2249 {
            get {
                return ResourceManager.GetString("CCRule_2249", resourceCulture);
            }
        }
        
        internal static string CCRule_2250 {
            get {
                return ResourceManager.GetString("CCRule_2250", resourceCulture);
            }
        }
        
        internal static string CCRule_2251 {
            get {
                return ResourceManager.GetString("CCRule_2251", resourceCulture);
            }
        }
        
        internal static string CCRule_2252 {
            get {
                return ResourceManager.GetString("CCRule_2252", resourceCulture);
            }
        }
        
        internal static string CCRule_2253 {
            get {
                return ResourceManager.GetString("CCRule_2253", resourceCulture);
            }
        }
        
        internal static string CCRule_2254 {
            get {
                return ResourceManager.GetString("CCRule_2254", resourceCulture);
            }
        }
        
        internal static string CCRule_2255 {
            get {
                return ResourceManager.GetString("CCRule_2255", resourceCulture);
            }
        }
        
        internal static string CCRule_2256 {
            get {
                return ResourceManager.GetString("CCRule_2256", resourceCulture);
            }
        }
        
        internal static string CCRule_2257 {
            get {
                return ResourceManager.GetString("CCRule_2257", resourceCulture);
            }
        }
        
        internal static string CCRule_2258 {
            get {
                return ResourceManager.GetString("CCRule_2258", resourceCulture);
            }
        }
        
        internal static string CCRule_2259 {
            get {
                return ResourceManager.GetString("CCRule_2259", resourceCulture);
            }
        }
        
        internal static string CCRule_2260 {
            get {
                return ResourceManager.GetString("CCRule_2260", resourceCulture);
            }
        }
        
        internal static string CCRule_2262 {
            get {
                return ResourceManager.GetString("CCRule_2262", resourceCulture);
            }
        }
        
        internal static string CCRule_2263 {
            get {
                return ResourceManager.GetString("CCRule_2263", resourceCulture);
            }
        }
        
        internal static string CCRule_2264 {
            get {
                return ResourceManager.GetString("CCRule_2264", resourceCulture);
            }
        }
        
        internal static string CCRule_2265 {
            get {
                return ResourceManager.GetString("CCRule_2265", resourceCulture);
            }
        }
        
        internal static string CCRule_2266 {
            get {
                return ResourceManager.GetString("CCRule_2266", resourceCulture);
            }
        }
        
        internal static string CCRule_2267 {
            get {
                return ResourceManager.GetString("CCRule_2267", resourceCulture);
            }
        }
        
        internal static string CCRule_2268 {
            get {
                return ResourceManager.GetString("CCRule_2268", resourceCulture);
            }
        }
        
        internal static string CCRule_2269 {
            get {
                return ResourceManager.GetString("CCRule_2269", resourceCulture);
            }
        }
        
        internal static string CCRule_2270 {
            get {
                return ResourceManager.GetString("CCRule_2270", resourceCulture);
            }
        }
        
        internal static string CCRule_2271 {
            get {
                return ResourceManager.GetString("CCRule_2271", resourceCulture);
            }
        }
        
        internal static string CCRule_2272 {
            get {
                return ResourceManager.GetString("CCRule_2272", resourceCulture);
            }
        }
        
        internal static string CCRule_2273 {
            get {
                return ResourceManager.GetString("CCRule_2273", resourceCulture);
            }
        }
        
        internal static string CCRule_2274 {
            get {
                return ResourceManager.GetString("CCRule_2274", resourceCulture);
            }
        }
        
        internal static string CCRule_2275 {
            get {
                return ResourceManager.GetString("CCRule_2275", resourceCulture);
            }
        }
        
        internal static string CCRule_2276 {
            get {
                return ResourceManager.GetString("CCRule_2276", resourceCulture);
            }
        }
        
        internal static string CCRule_2277 {
            get {
                return ResourceManager.GetString("CCRule_2277", resourceCulture);
            }
        }
        
        internal static string CCRule_2278 {
            get {
                return ResourceManager.GetString("CCRule_2278", resourceCulture);
            }
        }
        
        internal static string CCRule_2279 {
            get {
                return ResourceManager.GetString("CCRule_2279", resourceCulture);
            }
        }
        
        internal static string CCRule_2280 {
            get {
                return ResourceManager.GetString("CCRule_2280", resourceCulture);
            }
        }
        
        internal static string CCRule_2281 {
            get {
                return ResourceManager.GetString("CCRule_2281", resourceCulture);
            }
        }
        
        internal static string CCRule_2282 {
            get {
                return ResourceManager.GetString("CCRule_2282", resourceCulture);
            }
        }
        
        internal static string CCRule_2283 {
            get {
                return ResourceManager.GetString("CCRule_2283", resourceCulture);
            }
        }
        
        internal static string CCRule_2284 {
            get {
                return ResourceManager.GetString("CCRule_2284", resourceCulture);
            }
        }
        
        internal static string CCRule_2285 {
            get {
                return ResourceManager.GetString("CCRule_2285", resourceCulture);
            }
        }
        
        internal static string CCRule_2286 {
            get {
                return ResourceManager.GetString("CCRule_2286", resourceCulture);
            }
        }
        
        internal static string CCRule_2295 {
            get {
                return ResourceManager.GetString("CCRule_2295", resourceCulture);
            }
        }
        
        internal static string CCRule_3001 {
            get {
                return ResourceManager.GetString("CCRule_3001", resourceCulture);
            }
        }
        
        internal static string CCRule_3002 {
            get {
                return ResourceManager.GetString("CCRule_3002", resourceCulture);
            }
        }
        
        internal static string CCRule_3003 {
            get {
                return ResourceManager.GetString("CCRule_3003", resourceCulture);
            }
        }
        
        internal static string CCRule_3004 {
            get {
                return ResourceManager.GetString("CCRule_3004", resourceCulture);
            }
        }
        
        internal static string CCRule_3005 {
            get {
                return ResourceManager.GetString("CCRule_3005", resourceCulture);
            }
        }
        
        internal static string CCRule_3006 {
            get {
                return ResourceManager.GetString("CCRule_3006", resourceCulture);
            }
        }
        
        internal static string CCRule_3007 {
            get {
                return ResourceManager.GetString("CCRule_3007", resourceCulture);
            }
        }
        
        internal static string CCRule_3008 {
            get {
                return ResourceManager.GetString("CCRule_3008", resourceCulture);
            }
        }
        
        internal static string CCRule_3009 {
            get {
                return ResourceManager.GetString("CCRule_3009", resourceCulture);
            }
        }
        
        internal static string CCRule_3010 {
            get {
                return ResourceManager.GetString("CCRule_3010", resourceCulture);
            }
        }
        
        internal static string CCRule_3011 {
            get {
                return ResourceManager.GetString("CCRule_3011", resourceCulture);
            }
        }
        
        internal static string CCRule_3012 {
            get {
                return ResourceManager.GetString("CCRule_3012", resourceCulture);
            }
        }
        
        internal static string CCRule_3013 {
            get {
                return ResourceManager.GetString("CCRule_3013", resourceCulture);
            }
        }
        
        internal static string CCRule_3014 {
            get {
                return ResourceManager.GetString("CCRule_3014", resourceCulture);
            }
        }
        
        internal static string CCRule_3015 {
            get {
                return ResourceManager.GetString("CCRule_3015", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3001 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3001", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3002 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3002", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3003 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3003", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3004 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3004", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3005 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3005", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3021 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3021", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3022 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3022", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3023 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3023", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3024 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3024", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3025 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3025", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3026 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3026", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3027 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3027", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3028 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3028", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3029 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3029", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3030 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3030", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_3501 {
            get {
                return ResourceManager.GetString("CCRuleGroup_3501", resourceCulture);
            }
        }
        
        internal static string CCRuleGroup_9001 {
            get {
                return ResourceManager.GetString("CCRuleGroup_9001", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_CustomRules {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_CustomRules", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_DefaultRules {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_DefaultRules", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_Menu_Analyze {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_Menu_Analyze", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_Menu_CheckAll {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_Menu_CheckAll", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_Menu_Clean {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_Menu_Clean", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_Menu_RestoreDefaultState {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_Menu_RestoreDefaultState", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_Menu_Scan {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_Menu_Scan", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_Menu_UncheckAll {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_Menu_UncheckAll", resourceCulture);
            }
        }
        
        internal static string CCRULESTREECTRL_RuleCheckWarningText {
            get {
                return ResourceManager.GetString("CCRULESTREECTRL_RuleCheckWarningText", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3201 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3201", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3202 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3202", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3203 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3203", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3204 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3204", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3205 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3205", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3206 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3206", resourceCulture);
            }
        }
        
        internal static string CCRuleWarning_3207 {
            get {
                return ResourceManager.GetString("CCRuleWarning_3207", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_BTN_Delete {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_BTN_Delete", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_BTN_Disable {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_BTN_Disable", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_BTN_Enable {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_BTN_Enable", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_BTN_SaveToTextFile {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_BTN_SaveToTextFile", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_ChangingItemsText {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_ChangingItemsText", resourceCulture);
            }
        }
        
        internal static string CCSTARTUPCTRL_DeletingItemsText {
            get {
                return ResourceManager.GetString("CCSTARTUPCTRL_DeletingItemsText", resourceCulture);
            }
        }
    }
}
