using ID3renamer.Core;
using ID3renamer.Common;
using ID3renamer.IO;

namespace ID3renamer.Special
{
}
