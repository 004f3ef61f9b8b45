using System;
using System.Collections.Generic;
using System.Linq;

namespace Ralvero.Core.Syst
{
    public class DataSplittingSalting
    {
        /// <summary>
        /// interpret trueFileId as file number in xml balise,
        /// and false it's data only to complicate copy of key.
        /// </summary>
        /// <param name="data">Data source</param>
        /// <param name="trueFileIdOrder">order of list</param>
        /// <param name="falseFileId">complicate copy of file</param>
        public static List<byte[]> CutAndSaltData(byte[] data, List<int> trueFileIdOrder, List<int> falseFileId)
        {
            List < byte[] > datas = new List<byte[]>();

            //use data.Length / trueFileIdOrder.Count
            int partSize = data.Count() / trueFileIdOrder.Count();
            //find incomplete file to restore file.
            int lostByte = data.Count() - partSize * trueFileIdOrder.Count();

            // Decoys are random slices of the same data, partSize or partSize+1 bytes long, so
            // their length does not mark them.
            Random rnd = new Random();

            //cut data
            int indexFileAdd = 0;
            // A position not in falseFileId takes the next real part, in list order.
            // trueFileIdOrder[k] is the part number placed there.
            for (int i = 0; i < trueFileIdOrder.Count() + falseFileId.Count(); i++)
            {
                if (falseFileId.Contains(i) == true)
                {
                    byte[] buffer;
                    if (rnd.Next() % 2 == 0)
                        buffer = new byte[partSize];
                    else
                        buffer = new byte[partSize + 1];

                    Array.Copy(data, rnd.Next(data.Count() - buffer.Length), buffer, 0, buffer.Length);
                    datas.Add(buffer);
                }
                else
                {
						byte[] buffer;			
                    long byteIndex = getByteIndexOfPart(trueFileIdOrder[indexFileAdd], lostByte, partSize);
                    if(trueFileIdOrder[indexFileAdd] < lostByte)
                        buffer = new byte[partSize + 1];
                    else
                        buffer = new byte[partSize];

                    Array.Copy(data, byteIndex, buffer, 0, buffer.LongLength);
                    datas.Add(buffer);

                    indexFileAdd++;
                }
            }

            return datas;
        }

        /// <summary>
        /// interpret trueFileId as file number in xml balise,
        /// and false it's data only to complicate copy of key.
        /// </summary>
        /// <param name="datas">Data source</param>
        /// <param name="trueFileIdOrder">order of list</param>
        /// <param name="falseFileId">complicate copy of file</param>
        public static byte[] RestoreFile(List<byte[]> datas, List<int> trueFileIdOrder, List<int> falseFileId)
        {
            List<byte[]> restoreDatas = new List<byte[]>();

            //remove salts data and order.
            for (int i = 0; i < trueFileIdOrder.Count; i++)
            {
                int indexOf = trueFileIdOrder.IndexOf(i);
                restoreDatas.Add(datas[indexOf]);
            }

            //restore file
            long sizeFile = 0;
            restoreDatas.ForEach(x => { sizeFile += x.Length; });
            byte[] file = new byte[sizeFile];

            //bind bytes
            long index = 0;
            int indexPart = 0;
            // Parts are joined in part-number order; the file length is the sum of the part
            // lengths.
            while (index != sizeFile)
            {
                Array.Copy(restoreDatas[indexPart], 0, file, index, restoreDatas[indexPart].Length);               
                index += restoreDatas[indexPart].Length;
                indexPart++;
            }

            return file;
        }

        /// <summary>
        /// get how much byte you need to skip to get the begging data part
        /// </summary>
        /// <param name="i">file's number</param>
        /// <param name="lostByte">incompleted number</param>
        /// <param name="partSize">normally partSize</param>
        private static long getByteIndexOfPart(int i, int lostByte, int partSize)
        {
            // The first lostByte parts are one byte longer. With partSize 3 and lostByte 1, part 2
            // starts at 4+3=7.
            long index = 0;
            for (int j = 0; j < i; j++)
            {
                if (j < lostByte)
                    index += partSize + 1;
                else
                    index += partSize;
            }
            return index;
        }
    }
}
